using System;
using System.IO;
using System.Runtime.InteropServices;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Helpers;
using Torderel.EnvironmentNativeFolderPath;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// COM-visible entry point that forwards every call unchanged to the implementation resolved from
  /// the type catalog. With ClassInterfaceType.None, COM clients see only the members of
  /// IComProDataPathManagementBridge.
  /// </summary>
  [Guid( "eb443056-8bfb-4043-8b6e-19d2a8d33de6" )]
  [ClassInterface( ClassInterfaceType.None )]
  [ComVisible( true )]
  public class ComProDataPathManagementBridge : IComProDataPathManagementBridge
  {
    /// <summary>
    /// Writes to the Windows debugger output stream. Messages only appear when a debugger or a
    /// debug-output listener is attached.
    /// </summary>
    [DllImport( "kernel32.dll", EntryPoint = "OutputDebugString" )]
    private static extern void OutputDebugString( string lpOutputString );

    /// <summary>
    /// Set once in the constructor. Every public method depends on it being non-null.
    /// </summary>
    private IComProDataPathManagementBridge _proxy;
    /// <summary>
    /// Evaluated once when the type is first used. Creating or deleting the marker file afterwards
    /// has no effect until the process restarts.
    /// </summary>
    private static bool LOGGING_ON = File.Exists( Path.Combine( 
      NativeEnvironment.GetFolderLocalApplicationData(), 
      Path.Combine( "Torderel", 
      Path.Combine( "Log", 
      Path.Combine( "Kdb.Pro", "CCDBRedirectedLoggingOn.sem" ) ) ) ) );

    /// <summary>
    /// Debug tracing that runs only when the marker file existed at type initialization.
    /// </summary>
    private static void OutputDebugStringVarArg( string format, params object[] args )
    {
      if( !LOGGING_ON )
      {
        return;
      }

      // Tracing must never break a COM call. A bad format string or arguments that don't match the
      // placeholders are swallowed here.
      try
      {
        OutputDebugString( "PROCOM: " + string.Format( format, args ) );
      }
      catch( Exception )
      {
      }
    }

    /// <summary>
    /// If the catalog returns null, the GetType call on the next line throws, so construction fails
    /// before any COM method is reachable.
    /// </summary>
    public ComProDataPathManagementBridge()
    {
      _proxy = BusinessLogicTypeCatalog.Instance.GetDefinition<IComProDataPathManagementBridge>();
      // Logs the concrete proxy type, showing which implementation the catalog chose.
      OutputDebugStringVarArg( "ComProDataPathManagementBridge PROXY={0}", _proxy.GetType().ToString() );
    }

    /// <summary>
    /// From here on, each member is a pure pass-through: the same arguments in the same order, and
    /// the proxy's result or exception goes straight back to the COM caller.
    /// </summary>
    public string[] GetDataCategories( string machine, string componentId )
    {
      return _proxy.GetDataCategories( machine, componentId );
    }

    public string[] GetDataCatListInfo( DataCatListInfo dcsInfo, string machine, string componentId )
    {
      return _proxy.GetDataCatListInfo( dcsInfo, machine, componentId );
    }

    public string[] GetAvailDirInfo( AvailDirInfo adInfo, string machine, string componentId, string dataCat, long dirEntry )
    {
      return _proxy.GetAvailDirInfo( adInfo, machine, componentId, dataCat, dirEntry );
    }

    public string[] SetAvailDirInfo( SetAvailDirInfo setAdInfo, string machine, string componentId, string dataCat, long dirEntry, string valueToSet )
    {
      return _proxy.SetAvailDirInfo( setAdInfo, machine, componentId, dataCat, dirEntry, valueToSet );
    }

    public string[] GetDpId( string machine, string componentId, string dataCat, long lDirEntry, bool bcreateIfNotFound )
    {
      return _proxy.GetDpId( machine, componentId, dataCat, lDirEntry, bcreateIfNotFound );
    }

    public string[] GetAvailableDirectories( string machine, string componentId, string dataCat )
    {
      return _proxy.GetAvailableDirectories( machine, componentId, dataCat );
    }

    public string[] GetAvailDirListInfo( AvailDirListInfo adsInfo, string machine, string componentId, string dataCat )
    {
      return _proxy.GetAvailDirListInfo( adsInfo, machine, componentId, dataCat );
    }

    public string[] SetAvailDirListInfo( SetAvailDirListInfo setAdsInfo, string machine, string componentId, string dataCat, string valueToSet )
    {
      return _proxy.SetAvailDirListInfo( setAdsInfo, machine, componentId, dataCat, valueToSet );
    }

    public string[] CreateAvailDir( string machine, string componentId, string dataCat, string dirPath, string description )
    {
      return _proxy.CreateAvailDir( machine, componentId, dataCat, dirPath, description );
    }

    public string[] DeleteAvailDirByDirEntry( string machine, string componentId, string dataCat, long dirEntry, bool userListForce, bool dirEmptyForce )
    {
      return _proxy.DeleteAvailDirByDirEntry( machine, componentId, dataCat, dirEntry, userListForce, dirEmptyForce );
    }

    public string[] DeleteAvailDirByDirEntryEx( string machine, string componentId, string dataCat, long dirEntry, bool dirEmptyForce, long physFlags, long cdbFlags )
    {
      return _proxy.DeleteAvailDirByDirEntryEx( machine, componentId, dataCat, dirEntry, dirEmptyForce, physFlags, cdbFlags );
    }

    public string[] FindAvailDirInList( string machine, string componentId, string dataCat, string dirPath)
    {
      return _proxy.FindAvailDirInList( machine, componentId, dataCat, dirPath );
    }

    public string[] CheckChangeAvailDirByDirEntry( string machine, string componentId, string dataCat, long dirEntry )
    {
      return _proxy.CheckChangeAvailDirByDirEntry( machine, componentId, dataCat, dirEntry );
    }

    public string[] GetCorrectAvailDirByDirEntry( string machine, string componentId, string dataCat, long dirEntry, string oldInstallDir, string newInstallUserDir, long flags )
    {
      return _proxy.GetCorrectAvailDirByDirEntry( machine, componentId, dataCat, dirEntry, oldInstallDir, newInstallUserDir, flags );
    }

    public string[] ChangeAvailDirByDirEntry( string machine, string componentId, string dataCat, long dirEntry, string dirPath, string filesToIgnore, long physFlags, long cdbFlags )
    {
      return _proxy.ChangeAvailDirByDirEntry( machine, componentId, dataCat, dirEntry, dirPath, filesToIgnore, physFlags, cdbFlags );
    }

    public string[] RenameAvailDir( string machine, string componentId, string dataCat, long dirEntry, string dirPath, string description )
    {
      return _proxy.RenameAvailDir( machine, componentId, dataCat, dirEntry, dirPath, description );
    }

    public string[] GetSelDirInfo( SelDirInfo sdInfo, string componentId, string dataCat, string version, long selEntry )
    {
      return _proxy.GetSelDirInfo( sdInfo, componentId, dataCat, version, selEntry );
    }

    public string[] GetSelectedDirectories( string componentId, string dataCat, string version )
    {
      return _proxy.GetSelectedDirectories( componentId, dataCat, version );
    }

    public string[] AccessActiveAvailDir( string componentId, string dataCat, string version, bool lFlags )
    {
      return _proxy.AccessActiveAvailDir( componentId, dataCat, version, lFlags );
    }

    public string[] GetActiveSelDir( string componentId, string dataCat, string version )
    {
      return _proxy.GetActiveSelDir( componentId, dataCat, version );
    }

    public string[] GetInstallDirAsSelDir( string componentId, string dataCat, string version )
    {
      return _proxy.GetInstallDirAsSelDir( componentId, dataCat, version );
    }

    public string[] ActivateSelDir( string componentId, string dataCat, string version, long lSelEntry )
    {
      return _proxy.ActivateSelDir( componentId, dataCat, version, lSelEntry );
    }

    public string[] DeactivateActiveDir( string componentId, string dataCat, string version )
    {
      return _proxy.DeactivateActiveDir( componentId, dataCat, version );
    }

    public string[] ActivateInstallDir( string componentId, string dataCat, string version, bool fClear )
    {
      return _proxy.ActivateInstallDir( componentId, dataCat, version, fClear );
    }

    public string[] AddNewSelDir( string componentId, string dataCat, string version, string pszComponentIDOfAD, string pszMachineNameOfAD, long sDirEntryOfAD )
    {
      return _proxy.AddNewSelDir( componentId, dataCat, version, pszComponentIDOfAD, pszMachineNameOfAD, sDirEntryOfAD );
    }

    public string[] RemoveSelDir( string componentId, string dataCat, string version, long selEntry )
    {
      return _proxy.RemoveSelDir( componentId, dataCat, version, selEntry );
    }

    public string[] CheckChangeAvailDirBySelEntry( string componentId, string dataCat, string version, long lSelEntry )
    {
      return _proxy.CheckChangeAvailDirBySelEntry( componentId, dataCat, version, lSelEntry );
    }

    public string[] GetCorrectAvailDirBySelEntry( string componentId, string dataCat, string version, long lSelEntry, string pszOldInstallDir, string pszNewInstallUserDir, long fFlags )
    {
      return _proxy.GetCorrectAvailDirBySelEntry( componentId, dataCat, version, lSelEntry, pszOldInstallDir, pszNewInstallUserDir, fFlags );
    }

    public string[] ChangeAvailDirBySelEntry( string componentId, string dataCat, string version, long lSelEntry, string szDirPath, string szFilesToIgnore, long fPhysFlags, long fCDBFlags )
    {
      return _proxy.ChangeAvailDirBySelEntry( componentId, dataCat, version, lSelEntry, szDirPath, szFilesToIgnore, fPhysFlags, fCDBFlags );
    }

    public string[] DeleteAvailDirBySelEntry( string componentId, string dataCat, string version, long lSelEntry, bool fDirEmptyForce, long fPhysFlags, long fCDBFlags )
    {
      return _proxy.DeleteAvailDirBySelEntry( componentId, dataCat, version, lSelEntry, fDirEmptyForce, fPhysFlags, fCDBFlags );
    }
  }
}
