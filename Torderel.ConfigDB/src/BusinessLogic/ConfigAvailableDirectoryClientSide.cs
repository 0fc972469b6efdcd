using System;
using System.Globalization;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Client-side view of a single data-path entry on one server, addressed by component id and data
  /// category. Lazily loads each detail into the shared info object on first access.
  /// </summary>
  internal class ConfigAvailableDirectoryClientSide
  {
    readonly BusinessServerDataPathInfo _businessServerDatapathInfo;
    readonly string _servername;
    readonly string _compId;
    readonly string _dataCat;

    public ConfigAvailableDirectoryClientSide(BusinessServerDataPathInfo businessServerDatapathInfo, string compId, string dataCat)
    {
      _businessServerDatapathInfo = businessServerDatapathInfo;
      _servername = businessServerDatapathInfo.ReferenceHost;
      _compId = compId;
      _dataCat = dataCat;

      // Ensures the info object already carries the reference level, so the index and host are
      // known before any later load is attempted.
      businessServerDatapathInfo.ValidateRequestedInfoLevel(DatapathInfoLevel.DatapathReference);
    }

    /// <summary>
    /// Maps the fallback mode to the info level to load. Any unlisted fallback, including
    /// NoFallback, requests the plain Dpid level.
    /// </summary>
    public string GetId( CdbInfoFallback fallback )
    {
      DatapathInfoLevel requiredLevel;
      switch( fallback )
      {
        case CdbInfoFallback.DpidRecover:
          requiredLevel = DatapathInfoLevel.DpidRecover;
          break;

        case CdbInfoFallback.DpidOverride:
          requiredLevel = DatapathInfoLevel.DpidOverride;
          break;

        default:
          requiredLevel = DatapathInfoLevel.Dpid;
          break;
      }

      BusinessServerDataPathInfoLoader.LoadData( _businessServerDatapathInfo, _servername, ComponentId, DataCategory, requiredLevel );

      // Null or empty Dpid is reported by throwing. Per the message, callers catch this and run
      // their own fallback.
      if( string.IsNullOrEmpty( _businessServerDatapathInfo.Dpid ) )
      {
        throw new Exception( "Exception Wir vom Aufrufer verschluckt und Fallback ausgeführt." );
      }

      return _businessServerDatapathInfo.Dpid;
    }

    public void RenamePath( string dirName )
    {
      BusinessServerDataPathManagementProxy.Instance.RenameDatapath( _servername, ComponentId, DataCategory, dirName, _businessServerDatapathInfo );
    }

    public string MachineName { get { return _servername; } }
    public string ComponentId { get { return _compId; } }
    public string DataCategory { get { return _dataCat; } }

    public string Description
    {
      get
      {
        BusinessServerDataPathInfoLoader.LoadData( _businessServerDatapathInfo, _servername, ComponentId, DataCategory, DatapathInfoLevel.Description );
        return _businessServerDatapathInfo.Description;
      }
      set
      {
        // Sends a fresh info object carrying only the description level, so the server updates
        // nothing else. Reading InternalIndex and PathDnc here can trigger loads.
        BusinessServerDataPathInfo bsDpi = new BusinessServerDataPathInfo( InternalIndex, _servername, PathDnc, value )
        {
          ValidInfoLevels = DatapathInfoLevel.Description
        };

        BusinessServerDataPathManagementProxy.Instance.SetDatapathInfo( _servername, _compId, _dataCat, bsDpi, DatapathInfoLevel.Description );

        // Updates the local cache only after the server call returns. If that call throws, the
        // cached description stays unchanged.
        _businessServerDatapathInfo.Description = value;
        _businessServerDatapathInfo.ValidInfoLevels |= DatapathInfoLevel.Description;
      }
    }

    public string PathDnc
    {
      get
      {
        BusinessServerDataPathInfoLoader.LoadData( _businessServerDatapathInfo, _servername, ComponentId, DataCategory, DatapathInfoLevel.Unc );

        return _businessServerDatapathInfo.Unc;
      }
    }

    /// <summary>
    /// Intended for display only: it never throws, and falls back to a fixed "invalid path" text on
    /// any error.
    /// </summary>
    public string DisplayText
    {
      get
      {
        string displayText = "Ungültiger Datenpfad";
        try
        {
          string dnc = PathDnc;
          if( dnc != null )
          {
            // Shortens the path by replacing the data-root segment with "...". This is matched on
            // the upper-cased string, so the result is always upper case.
            displayText = dnc.ToUpperInvariant().Replace( @"TORDEREL\DATEN", "..." );
          }

          string description = Description;
          if( !string.IsNullOrWhiteSpace( description ) )
          {
            displayText += string.Format( CultureInfo.InvariantCulture, " [{0}]", description );
          }
        }
        catch
        {    // display over nothing, don't crash!
        }

        return displayText;
      }
    }

    public short InternalIndex
    {
      get
      {
        BusinessServerDataPathInfoLoader.LoadData( _businessServerDatapathInfo, _servername, ComponentId, DataCategory, DatapathInfoLevel.DatapathReference );

        // Narrowing cast: indices beyond the short range wrap silently.
        return (short)_businessServerDatapathInfo.ReferenceIndex;
      }
    }

    public string Id
    {
      get { return GetId( CdbInfoFallback.NoFallback ); }
    }

    public bool IsAvailable()
    {
      BusinessServerDataPathInfoLoader.LoadData( _businessServerDatapathInfo, _servername, ComponentId, DataCategory, DatapathInfoLevel.IsAvailable );

      return _businessServerDatapathInfo.IsAvailable;
    }
  }
}
