using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Reads come from the primary key. Writes and removals go to the primary, then to the failsafe
  /// mirror, and a mirror error is stored rather than thrown.
  /// </summary>
  internal class ConfigKeyMirror : IConfigKey
  {
    public ConfigKeyMirror( IConfigKey primaryKey, IConfigKey failsafeMirrorKey )
    {
      PrimaryConfigKey = primaryKey;
      FailsafeMirrorConfigKey = failsafeMirrorKey;
    }

    public IConfigKey PrimaryConfigKey { get; private set; }
    public IConfigKey FailsafeMirrorConfigKey { get; private set; }
    public Exception LastMirrorWriteException { get; private set; }

    public System.Collections.Generic.Dictionary<string, string> AllStringValues => PrimaryConfigKey.AllStringValues;

		public string ComponentId => PrimaryConfigKey.ComponentId;

		public bool ExistsEntry( string entryName )
    {
      return PrimaryConfigKey.ExistsEntry( entryName );
    }

    public bool ExistsKey( string keyPath )
    {
      return PrimaryConfigKey.ExistsKey( keyPath );
    }

    /// <summary>
    /// Only entries that exist on the primary are listed. Each one is paired with the mirror entry
    /// of the same name.
    /// </summary>
    public IConfigEntry[] GetEntries()
    {
      List<IConfigEntry> resultList = new List<IConfigEntry>();
      IConfigEntry[] primaryEntries = PrimaryConfigKey.GetEntries();

      foreach( IConfigEntry primaryEntry in primaryEntries )
      {
        IConfigEntry mirrorEntry = FailsafeMirrorConfigKey.GetEntry( primaryEntry.Name );
        ConfigEntryMirror ceMirror = new ConfigEntryMirror( primaryEntry, mirrorEntry );
        resultList.Add( ceMirror );
      }
      return resultList.ToArray();
    }

    public IConfigEntry GetEntry( string entryName )
    {
      IConfigEntry primaryEntry = PrimaryConfigKey.GetEntry( entryName );
      // Both sides are fetched eagerly. An exception from the mirror lookup propagates here,
      // unlike a mirror write.
      IConfigEntry mirrorEntry = FailsafeMirrorConfigKey.GetEntry( entryName );
      return new ConfigEntryMirror( primaryEntry, mirrorEntry );
    }

    public IConfigKey GetKey( string keyPath )
    {
      IConfigKey primaryKey = PrimaryConfigKey.GetKey( keyPath );
      IConfigKey mirrorKey = FailsafeMirrorConfigKey.GetKey( keyPath );
      return new ConfigKeyMirror( primaryKey, mirrorKey );
    }

    public IConfigKey[] GetKeys()
    {
      List<IConfigKey> resultList = new List<IConfigKey>();
      IConfigKey[] primaryKeys = PrimaryConfigKey.GetKeys();

      foreach( IConfigKey primaryKey in primaryKeys )
      {
        // Pairs by the primary key's KeyPath, so the mirror must resolve that same path.
        IConfigKey mirrorKey = FailsafeMirrorConfigKey.GetKey( primaryKey.KeyPath );
        ConfigKeyMirror ckMirror = new ConfigKeyMirror( primaryKey, mirrorKey );
        resultList.Add( ckMirror );
      }
      return resultList.ToArray();
    }

    public string GetValueOrDefault( string defaultValue )
    {
      return PrimaryConfigKey.GetValueOrDefault( defaultValue );
    }

    public string KeyPath => PrimaryConfigKey.KeyPath;

		public ConfigKeyLocation Location => PrimaryConfigKey.Location;

		public string MachineName => PrimaryConfigKey.MachineName;

		public string Name
    {
      get { return PrimaryConfigKey.Name; }
      set
      {
        // The primary is written first. If it throws, the mirror stays untouched and no error is
        // recorded.
        PrimaryConfigKey.Name = value;
        try
        {
          ClearExceptionOfLastFailsaftyCall();
          FailsafeMirrorConfigKey.Name = value;
        }
        catch( Exception ex )
        {
          SaveExceptionOfFailsaftyCall( ex );
        }
      }
    }

    private void ClearExceptionOfLastFailsaftyCall()
    {
      LastMirrorWriteException = null;
    }
    private void SaveExceptionOfFailsaftyCall( Exception ex )
    {
      LastMirrorWriteException = ex;
    }


    /// <summary>
    /// Mirror removal failures, such as a missing entry on the mirror, are kept in
    /// LastMirrorWriteException.
    /// </summary>
    public void RemoveEntry( string entryName )
    {
      PrimaryConfigKey.RemoveEntry( entryName );
      try
      {
        ClearExceptionOfLastFailsaftyCall();
        FailsafeMirrorConfigKey.RemoveEntry( entryName );
      }
      catch( Exception ex )
      {
        SaveExceptionOfFailsaftyCall( ex );
      }
    }

    /// <summary>
    /// Removes the key on the primary first. Only after that succeeds is removal on the mirror
    /// attempted.
    /// </summary>
    public void RemoveKey( string keyPath )
    {
      PrimaryConfigKey.RemoveKey( keyPath );
      try
      {
        ClearExceptionOfLastFailsaftyCall();
        FailsafeMirrorConfigKey.RemoveKey( keyPath );
      }
      catch( Exception ex )
      {
        SaveExceptionOfFailsaftyCall( ex );
      }
    }

    public ConfigKeySection Section => PrimaryConfigKey.Section;

		public string Value
    {
      get { return PrimaryConfigKey.Value; }
      set
      {
        PrimaryConfigKey.Value = value;
        try
        {
          ClearExceptionOfLastFailsaftyCall();
          FailsafeMirrorConfigKey.Value = value;
        }
        catch( Exception ex )
        {
          SaveExceptionOfFailsaftyCall( ex );
        }
      }
    }
  }
}
