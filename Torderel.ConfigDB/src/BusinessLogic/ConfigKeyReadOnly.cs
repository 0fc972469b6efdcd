namespace Torderel.ConfigDB.BusinessLogic
{
using System.Collections.Generic;
  /// <summary>
  /// Read-only view that delegates every member to ShadowConfigKey on each call, so reads reflect
  /// changes made later through the writable key.
  /// </summary>
  internal class ConfigKeyReadOnly : IConfigKeyReadOnly
  {
    /// <summary>
    /// Creates a read only view on the given key
    /// </summary>
    /// <param name="shadowKey"></param>
    public ConfigKeyReadOnly(IConfigKey shadowKey)
    {
      ShadowConfigKey = shadowKey;
    }

    /// <summary>
    /// Key containing the config data for this ConfigKeyReadOnly Key
    /// </summary>
    public IConfigKey ShadowConfigKey { get; private set; }


    #region IConfigKeyReadOnly Members

    public Dictionary<string, string> AllStringValues
    {
      get
      {
        return ShadowConfigKey.AllStringValues;
      }
    }

    public bool ExistsEntry(string entryName)
    {
      return ShadowConfigKey.ExistsEntry(entryName);
    }

    public bool ExistsKey(string keyPath)
    {
      return ShadowConfigKey.ExistsKey(keyPath);
    }

    public IConfigEntryReadOnly[] GetEntries()
    {
      List<IConfigEntryReadOnly> result = new List<IConfigEntryReadOnly>();
      var entries = ShadowConfigKey.GetEntries();
      foreach (var entry in entries)
      {
        // Each entry is wrapped so callers never receive an IConfigEntry they could write through.
        result.Add(new ConfigEntryReadOnly(entry));
      }

      // The array keeps the order in which the underlying key returned the entries.
      return result.ToArray();
    }

    public IConfigEntryReadOnly GetEntry(string entryName)
    {
      IConfigEntry entry = ShadowConfigKey.GetEntry(entryName);
      // Wrapped for the same reason as in GetEntries, so a single lookup gives no writable access
      // either.
      return new ConfigEntryReadOnly(entry);
    }

    public IConfigKeyReadOnly GetKey(string keyPath)
    {
      IConfigKey key = ShadowConfigKey.GetKey(keyPath);
      // Returning a new read-only view here keeps the whole subtree read-only, however deep the
      // caller navigates.
      return new ConfigKeyReadOnly(key);
    }

    public IConfigKeyReadOnly[] GetKeys()
    {
      List<IConfigKeyReadOnly> result = new List<IConfigKeyReadOnly>();
      var keys = ShadowConfigKey.GetKeys();
      foreach (var key in keys)
      {
        // Subkeys are wrapped one by one for the same reason as in GetKey.
        result.Add(new ConfigKeyReadOnly(key));
      }

      return result.ToArray();
    }

    public string GetValueOrDefault(string defaultValue)
    {
      return ShadowConfigKey.GetValueOrDefault(defaultValue);
    }

    public string MachineName
    {
      get
      {
        return ShadowConfigKey.MachineName;
      }
    }

    public string Name
    {
      get
      {
        return ShadowConfigKey.Name;
      }
    }

    public string Value
    {
      get
      {
        return ShadowConfigKey.Value;
      }
    }

    #endregion
  }
}
