using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// "ReadOnly" by TypeSpecification. You cannot cast it to an Entry which is not "ReadOnlyEntry".
  /// It wraps another entry, the Shadow-Entry.
  /// Property get calls are passed to ShadowEntry.
  /// </summary>
  internal class ConfigEntryReadOnly : IConfigEntryReadOnly
  {
    /// <summary>
    /// Shadow-Entry, which handles passed get methods and other no-side-effect methods
    /// </summary>
    public IConfigEntry ShadowEntry { get; private set; }

    /// <summary>
    /// this class is always a read-only class, there are no locking issues since we have no write operations
    /// </summary>
    public ConfigEntryReadOnly( IConfigEntry shadowEntry )
    {
      ShadowEntry = shadowEntry;
    }

    /// <summary>
    /// dp2020/tfs/9840 neu zur fallback-Unterstützung  / no lock!
    /// </summary>
    public T GetValueOrDefault<T>( T defaultValue )
    {
      return ShadowEntry.GetValueOrDefault( defaultValue );
    }

    /// <summary>
    /// see interface comment / no lock!
    /// </summary>
    public string MachineName => ShadowEntry.MachineName;

		/// <summary>
    /// see interface comment / no lock!
    /// </summary>
    public string Name => ShadowEntry.Name;

		/// <summary>
    /// see interface comment / no lock!
    /// </summary>
    public object Value => ShadowEntry.Value;
	}
}
