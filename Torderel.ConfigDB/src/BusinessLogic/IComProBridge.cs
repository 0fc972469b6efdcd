using Torderel.ConfigDB; // because of category methods of class 'IConfigKey'
using System;
using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    #region Interface IComProBridge
    //=========================================================================
    // Interface IComProBridge
    //=========================================================================

    [ComVisible(true), Guid("B9224F21-FF7D-4b82-99BE-79A5331BE8CA")]
    public interface IComProBridge
    {
        #region Connection

        /// <summary>
        /// Every method returns an int status code. Details of a failure come from GetLastError.
        /// </summary>
        int OpenBridge(string serverName, uint threadId, uint hive, string clientServerLoggingInfo);
        int CloseBridge();

        #endregion Connection

        #region Database

        /// <summary>
        /// Selects the registry view for the calls that follow.
        /// </summary>
        int Use64BitHive(bool use64Bit);

        #endregion Database

        #region Key- and Entry-Access

        int ExistsKey(string subkeyPath, out bool existKey);
        int GetKeyCount(string keyPath, out uint keyCount);
        int GetKeyName(string keyPath, uint index, out string keyName);
        int ExistsEntry(string keyPath, string entryName, out bool existEntry);
        int GetEntryCount(string keyPath, out uint entryCount);
        int GetEntryName(string keyPath, ulong index, out string entryName, out int type, out int length);
        int GetEntryValue(string keyPath, string entryName, out string value, out int type, out int length);
        int SetStringValue(string keyPath, string entryName, string value);
        int SetDoubleWordValue(string keyPath, string entryName, uint value);
        int SetBinaryValue(string keyPath, string entryName, string value);
        /// <summary>
        /// force is passed as a uint flag, not a bool, to keep the COM signature.
        /// </summary>
        int DeleteKey(string keyPath, uint force);
        int DeleteEntry(string keyPath, string entryName);

        #endregion Key- and Entry-Access

        #region Process

        int ExecCommand(uint execCommandOperationsCode, ref string value1, ref string value2, ref string value3);

        #endregion Process

        #region Transaction

        int BeginReadTransaction(uint timeout);
        int EndReadTransaction();
        int BeginWriteTransaction(uint timeout);
        int AbortWriteTransaction();
        /// <summary>
        /// Commit takes its own timeout, separate from the one given at begin.
        /// </summary>
        int CommitWriteTransaction(uint timeout);

        #endregion Transaction

        #region Error

        int GetLastError(out uint kdbErrorId, out string errorText, out string errorStackTrace);

        #endregion Error

        #region Product Information

        int GetStatusInfo(out string proServerStatus);
        int GetVersionInfo(out string proServerVersion);

        #endregion Product Information

    }

    #endregion Interface IComProBridge
}
