using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Reads go to the primary entry only. Writes go to the primary first and are then copied to the
  /// failsafe mirror.
  /// </summary>
  internal sealed class ConfigEntryMirror : IConfigEntry
  {
    #region ! T H E    M I R R O R !

    public ConfigEntryMirror( IConfigEntry primaryEntry, IConfigEntry failsafeMirrorEntry )
    {
      PrimaryConfigEntry = primaryEntry;
      FailsafeMirrorConfigEntry = failsafeMirrorEntry;
    }

    public IConfigEntry PrimaryConfigEntry { get; private set; }
    public IConfigEntry FailsafeMirrorConfigEntry { get; private set; }
    /// <summary>
    /// Holds the error from the most recent mirror write. It is reset to null at the start of each
    /// mirror write.
    /// </summary>
    public Exception LastMirrorWriteException { get; private set; }
    #endregion

    // this class is always a r/w class, but could be locked internally
		public string ComponentId => PrimaryConfigEntry.ComponentId;

    public T GetValueOrDefault<T>( T defaultValue )
    {
      return PrimaryConfigEntry.GetValueOrDefault( defaultValue );
    }

    public string KeyPath => PrimaryConfigEntry.KeyPath;

		public ConfigKeyLocation Location => PrimaryConfigEntry.Location;

		public string MachineName => PrimaryConfigEntry.MachineName;

		public string Name
    {
      get { return PrimaryConfigEntry.Name; }
      set
      {
        // A failure on the primary throws before the mirror is touched, so the mirror is only
        // written after the primary succeeds.
        PrimaryConfigEntry.Name = value;
        try
        {
          ClearLastFailsaftyCallException();
          FailsafeMirrorConfigEntry.Name = value;
        }
        catch( Exception ex )
        {
          // Mirror failures are recorded, not rethrown, so the primary write still counts as
          // successful for the caller.
          SaveExceptionOfFailsaftyCall( ex );
        }
      }
    }

		public ConfigKeySection Section => PrimaryConfigEntry.Section;

		public bool TryGetValue( out object entryValue )
    {
      return PrimaryConfigEntry.TryGetValue( out entryValue );
    }

    private void ClearLastFailsaftyCallException()
    {
      LastMirrorWriteException = null;
    }
    private void SaveExceptionOfFailsaftyCall( Exception ex )
    {
      LastMirrorWriteException = ex;
    }
    public object Value
    {
      get { return PrimaryConfigEntry.Value; }
      set
      {
        PrimaryConfigEntry.Value = value;
        try
        {
          ClearLastFailsaftyCallException();
          FailsafeMirrorConfigEntry.Value = value;
        }
        catch( Exception ex )
        {
          SaveExceptionOfFailsaftyCall( ex );
        }
      }
    }
  }
}
