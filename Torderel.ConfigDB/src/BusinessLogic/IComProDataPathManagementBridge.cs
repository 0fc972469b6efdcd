using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// The GUID and DispIds are the COM contract. Changing them or reusing a DispId breaks existing
    /// late-bound callers.
    /// </summary>
    [ComVisible(true), Guid("eb443be2-50dc-4703-be9a-ae3f2d232dee")]
    public interface IComProDataPathManagementBridge
    {
        #region DataCategory
        // --------------------------------------------------------------------
        // GetDataCategories
        // GetDataCatListInfo     
        // --------------------------------------------------------------------

        [DispId(01)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetDataCategories([In, MarshalAs(UnmanagedType.BStr)] string machine, [In, MarshalAs(UnmanagedType.BStr)] string componentId);

        /// <summary>
        /// Every method returns its result as a string SAFEARRAY rather than a status code.
        /// </summary>
        [DispId(02)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetDataCatListInfo(DataCatListInfo dcsInfo, string machine, string componentId);

        // --------------------------------------------------------------------
        // GetAvailDirInfo
        // SetAvailDirInfo
        // GetDpId
        // GetAvailableDirectories
        // GetAvailDirListInfo
        // SetAvailDirListInfo
        // CreateAvailDir
        // DeleteAvailDirByDirEntry
        // DeleteAvailDirByDirEntryEx
        // FindAvailDirInList
        // CheckChangeAvailDirByDirEntry
        // GetCorrectAvailDirByDirEntry
        // ChangeAvailDirByDirEntry
        // RenameAvailDir
        // --------------------------------------------------------------------

        [DispId(03)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetAvailDirInfo(AvailDirInfo adInfo, string machine, string componentId, string dataCat, long dirEntry);
        /// <summary>
        /// The selector enum picks which field is written. valueToSet is always passed as a string.
        /// </summary>
        [DispId(04)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] SetAvailDirInfo(SetAvailDirInfo setAdInfo, string machine, string componentId, string dataCat, long dirEntry, string valueToSet);
        /// <summary>
        /// With bcreateIfNotFound set, a missing id may be created rather than reported.
        /// </summary>
        [DispId(05)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetDpId(string machine, string componentId, string dataCat, long lDirEntry, bool bcreateIfNotFound);

        [DispId(06)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetAvailableDirectories(string machine, string componentId, string dataCat);
        [DispId(07)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetAvailDirListInfo(AvailDirListInfo adsInfo, string machine, string componentId, string dataCat);
        [DispId(08)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] SetAvailDirListInfo(SetAvailDirListInfo setAdsInfo, string machine, string componentId, string dataCat, string valueToSet);

        // AvailableDirectory - ComponentDepending
        [DispId(09)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] CreateAvailDir(string machine, string componentId, string dataCat, string dirPath, string description);
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] DeleteAvailDirByDirEntry(string machine, string componentId, string dataCat, long dirEntry, bool userListForce, bool dirEmptyForce);
        /// <summary>
        /// The Ex variant splits physical and store flags and has no userListForce.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] DeleteAvailDirByDirEntryEx(string machine, string componentId, string dataCat, long dirEntry, bool dirEmptyForce, long physFlags, long cdbFlags);
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] FindAvailDirInList(string machine, string componentId, string dataCat, string dirPath);
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] CheckChangeAvailDirByDirEntry(string machine, string componentId, string dataCat, long dirEntry);
        /// <summary>
        /// Takes the old and new install directories to compute the corrected path. flags is passed
        /// through.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetCorrectAvailDirByDirEntry(string machine, string componentId, string dataCat, long dirEntry, string oldInstallDir, string newInstallUserDir, long flags);
        /// <summary>
        /// filesToIgnore is a single string, not a list.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] ChangeAvailDirByDirEntry(string machine, string componentId, string dataCat, long dirEntry, string dirPath, string filesToIgnore, long physFlags, long cdbFlags);
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] RenameAvailDir(string machine, string componentId, string dataCat, long dirEntry, string dirPath, string description);

        // --------------------------------------------------------------------
        // GetSelDirInfo
        // GetSelectedDirectories
        // AccessActiveAvailDir
        // GetActiveSelDir
        // GetInstallDirAsSelDir
        // ActivateSelDir
        // DeactivateActiveDir
        // ActivateInstallDir
        // AddNewSelDir
        // RemoveSelDir
        // CheckChangeAvailDirBySelEntry
        // GetCorrectAvailDirBySelEntry
        // ChangeAvailDirBySelEntry
        // DeleteAvailDirBySelEntry
        // --------------------------------------------------------------------

        [DispId(17)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetSelDirInfo(SelDirInfo sdInfo, string componentId, string dataCat, string version, long selEntry);
        /// <summary>
        /// Selected-directory methods take a version and no machine; available-directory methods
        /// take a machine and no version.
        /// </summary>
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetSelectedDirectories(string componentId, string dataCat, string version);
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] AccessActiveAvailDir(string componentId, string dataCat, string version, bool lFlags);
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetActiveSelDir(string componentId, string dataCat, string version);
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetInstallDirAsSelDir(string componentId, string dataCat, string version);

        // ActiveDir - Version-Depending
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] ActivateSelDir(string componentId, string dataCat, string version, long lSelEntry);
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] DeactivateActiveDir(string componentId, string dataCat, string version);
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] ActivateInstallDir(string componentId, string dataCat, string version, bool fClear);

        // SelectedDirectory - Version-Depending
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] AddNewSelDir(string componentId, string dataCat, string version, string pszComponentIDOfAD, string pszMachineNameOfAD, long sDirEntryOfAD);
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] RemoveSelDir(string componentId, string dataCat, string version, long selEntry);
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] CheckChangeAvailDirBySelEntry(string componentId, string dataCat, string version, long lSelEntry);
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetCorrectAvailDirBySelEntry(string componentId, string dataCat, string version, long lSelEntry, string pszOldInstallDir, string pszNewInstallUserDir, long fFlags);
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] ChangeAvailDirBySelEntry(string componentId, string dataCat, string version, long lSelEntry, string szDirPath, string szFilesToIgnore, long fPhysFlags, long fCDBFlags);
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] DeleteAvailDirBySelEntry(string componentId, string dataCat, string version, long lSelEntry, bool fDirEmptyForce, long fPhysFlags, long fCDBFlags);

        #endregion DataCategory
    }
}
