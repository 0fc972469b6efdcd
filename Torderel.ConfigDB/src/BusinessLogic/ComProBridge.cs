using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.Transaction;
using Torderel.Framework.Diagnostics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Implements the IComProBridge interface.
    /// This implementation translats all .NET specific information to COM to use with COM binding.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("973BF8DB-3E04-45b5-8D97-0A72584A411D")]
    public class ComProBridge : IComProBridge, IConfigCacheControl
    {
        #region private members

        #region Constants
        /// <summary>
        /// Entry name that addresses a key's own default value instead of a named entry. When the
        /// stored default value equals this same text, GetEntryValue reports it as REG_UNDEFINED
        /// with an empty value.
        /// </summary>
        private const string _standard = "((__Standard__))"; // Entry name for standard value
        // Stack
        private static readonly Stack<ConfigTaScopeWrite> writeTaStack = new Stack<ConfigTaScopeWrite>();
        /// <summary>
        /// Both transaction stacks are static, so every bridge instance in the process shares them.
        /// An End, Commit or Abort call pops the most recently begun transaction, no matter which
        /// instance began it.
        /// </summary>
        private static readonly Stack<ConfigTaScopeRead> readTaStack = new Stack<ConfigTaScopeRead>();

        // RegistryDataType of value (same as BackOffice-Sides)
        private const int REG_SZ = 1;
        private const int REG_BINARY = 3;
        private const int REG_DWORD = 4;
        /// <summary>
        /// Reported for the default value when it holds the marker text, and for values that are
        /// none of string, uint or byte[], including a missing or unnamed entry.
        /// </summary>
        private const int REG_UNDEFINED = 9; // Undefined type (replaces defunct special types)

        /// <summary>
        /// A DWORD value is a uint, reported as 4 bytes long whatever its numeric value.
        /// </summary>
        private const int DWORD_LENGTH = 4;

        // Bridge tags for diagnostic channels
        private const string bridgeAdminTags = "<BR> <AD>";
        private const string bridgeErrorTags = "<BR> <ER>";
        private const string bridgeTreeTags = "<BR> <TR>";
        private const string bridgeTransactionTags = "<BR> <TA> ";

        //ErrorCodes

        private const int SEVERITY_ERROR = 1;
        /// <summary>
        /// Combined through MAKE_HRESULT with SEVERITY_ERROR and one of the PRO_ERROR codes below
        /// to form the negative HRESULT returned to COM callers.
        /// </summary>
        private const int FACILITY_ITF = 4;

        private const int S_OK = 0;

        private const int PRO_ERROR_SYSTEM = 123;
        private const int PRO_ERROR_KDB = 124;
        private const int PRO_ERROR_SRCKEYPATHNOTVALID = 1;
        private const int PRO_ERROR_NOSUCHENTRY = 17;

        #endregion Constants

        #region Members

        private readonly ConfigDBAccess configDBAccess; // Data-Access for higher functions (server)

        // Base registry keys
        private ConfigKey baseKey32; // Base registry key for assembly 32
        private ConfigKey baseKey64; // Base registry key for assembly 64
        private ConfigKey baseKey; // Current base registry key

        /// <summary>
        /// Only hive 1 lets Use64BitHive switch between the 32- and 64-bit keys. Every other value
        /// leaves baseKey as OpenBridge set it.
        /// </summary>
        private uint actualHive;

        /// <summary>
        /// Holds the transaction begun last. Commit and Abort never read this field; they pop
        /// writeTaStack instead.
        /// </summary>
        private ConfigTaScopeWrite writeTa; // Actual write transaction
        /// <summary>
        /// Holds the transaction begun last. EndReadTransaction never reads this field; it pops
        /// readTaStack instead.
        /// </summary>
        private ConfigTaScopeRead readTa; // Actual readtransaction

        #endregion

        private string instanceId = string.Empty; // instance of the ProBridge object provided by the ERP system
        /// <summary>
        /// OpenBridge appends the caller's logging info to this text. Each further OpenBridge call
        /// on the same instance appends again, so the trace text keeps growing.
        /// </summary>
        private string traceInstanceKennung = "COM-CoInstanz: <CI>"; // as mandatory trace info

        // local Copies of the input parameters
        private string bridgeServerName = string.Empty;

        #endregion private members


        /// <summary>
        /// Initializes a new instance of the ComProBridge class.
        /// </summary>
        public ComProBridge()
        {
            // The "as" cast yields null if the factory returns another type. This field is read
            // only when OpenBridge gets a non-empty server name.
            configDBAccess = ConfigDBFactory.CreateConfigDBInstance() as ConfigDBAccess;
        }

        /// <summary>
        /// Implements the GetStatusInfo function of the IComProBridge interface.
        /// Provide information on the server process.
        /// </summary>
        /// <param name="proServerStatus">Returns information on the server process.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int GetStatusInfo(out string proServerStatus)
        {
            // Output is server name, key path, write depth, ";", read depth, ";" with no separator
            // between the first three. For example, "srv", "Root", 1 write and 0 read transactions
            // give "srvRoot1;0;". The depths are process-wide because the stacks are static.
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                int reserveWriteTa = writeTaStack.Count;
                int reserveReadTa = readTaStack.Count;
                // Reads baseKey, so OpenBridge must have set it and CloseBridge must not have
                // cleared it.
                proServerStatus = bridgeServerName + baseKey.CompleteKeyPath + reserveWriteTa.ToStringInvariant()
                    + ";" + reserveReadTa.ToStringInvariant() + ";";

                return S_OK;
            }
        }

        /// <summary>
        /// Implements the GetVersionInfo function of the IComProBridge interface.
        /// Provides version information on the server process.
        /// </summary>
        /// <param name="proServerVersion">Returns version information on the server process.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int GetVersionInfo(out string proServerVersion)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);

                proServerVersion = "Interface-Version: (2.0.3);AssemblyFileVersion: <not evaluated due to performance issues>";

                return S_OK;
            }
        }

        /// <summary>
        /// Implements the GetLastError function of the IComProBridge interface.
        /// Returns the last error.
        /// </summary>
        /// <param name="kdbErrorId">Returns the ErrorID of ConfigDB.</param>
        /// <param name="errorText">Returns the error text.</param>
        /// <param name="errorStackTrace">Returns error message and StackTrace</param>
        /// <returns>Returns the last error.</returns>
        public int GetLastError(out uint kdbErrorId, out string errorText, out string errorStackTrace)
        {
            // Always returns S_OK. The outcome is carried only in the out parameters, taken from
            // the exception stored by the last LastErrorTrack call.
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeErrorTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                int hResult = S_OK;

                errorText = LastException?.Message ?? string.Empty;
                errorStackTrace = LastException?.StackTrace ?? string.Empty;

                if (LastException is ConfigException exception)
                {
                    // An ID such as "AB1234" drops its first two characters and parses "1234". IDs
                    // starting with "SOLVERIA" (any case) and IDs that do not parse both map to 4301.
                    string sDBErrorId = exception.AsFrameworkException.Id;

                    try
                    {
                        if (!sDBErrorId.ToUpperInvariant().StartsWith("SOLVERIA"))
                        {
                            kdbErrorId = sDBErrorId.Substring(2).ToUIntInvariant();
                        }
                        else
                        {
                            kdbErrorId = 4301u;
                        }
                    }
                    catch
                    {
                        kdbErrorId = 4301u;
                    }
                }
                else
                {
                    // Exceptions other than ConfigException report ID 0 but still return their
                    // message and stack trace.
                    kdbErrorId = 0;
                }

                return hResult;
            }
        }

        /// <summary>
        /// Implements the OpenBridge function of the IComProBridge interface.
        /// </summary>
        /// <param name="serverName">Name of the server which to connect to (or NULL/empty for localhost).</param>
        /// <param name="threadId">ADO thread ID the bridge is operating on.</param>
        /// <param name="hive">Registry hives.</param>
        /// <param name="clientServerLoggingInfo">String argument from the ADO Connection should be recorded to the ADO Bridges trace output in a broker scenario.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int OpenBridge(string serverName, uint threadId, uint hive, string clientServerLoggingInfo)
        {
            // Declared outside the outer try so the outer catch can return the value set before a
            // failure, which keeps any exception from reaching the COM caller.
            var returnValue = S_OK;
            try
            {
                using (var methodTrace = ConfigLog.StartMethodTracingCom(this, serverName, threadId, hive, clientServerLoggingInfo))
                {
                    ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                    // Kept so every later trace line of this instance carries the caller's
                    // identification.
                    instanceId = clientServerLoggingInfo;
                    traceInstanceKennung += instanceId;
                    ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);

                    actualHive = hive;

                    bridgeServerName = serverName;

                    try
                    {
                        // The key chosen here also serves as the 32-bit view that Use64BitHive
                        // falls back to when asked for 32 bits.
                        baseKey32 = baseKey = GetBaseKey(bridgeServerName, actualHive);
                    }
                    catch (Exception ex)
                    {
                        returnValue = LastErrorTrack(ex);
                    }

                    return returnValue;
                }
            }
            catch
            {
                // do not all throw any exception into foreign .net contents  
                return returnValue;
            }
        }

        /// <summary>
        /// Implements the CloseBridge function of the IComProBridge interface.
        /// </summary>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int CloseBridge()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);

                // Release pointers
                baseKey = null;

                return S_OK;
            }
        }

        /// <summary>
        /// Use64BitHive method.
        /// </summary>
        /// <param name="use64Bit">Use64Bit.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int Use64BitHive(bool use64Bit)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, use64Bit))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                try
                {
                    // Hive 1 is the local-machine hive in GetHiveKey. For any other hive the call
                    // does nothing and returns S_OK.
                    if (actualHive == 1)
                    {
                        if (use64Bit)
                        {
                            if (baseKey64 == null)
                            {
                                // Created on the first 64-bit request and reused afterwards. It is
                                // built from the registry section alone, with no server name.
                                baseKey64 = new ConfigKey(this, RegistrySection.CustomerConfigHKLM64);
                            }

                            baseKey = baseKey64;
                        }
                        else
                        {
                            baseKey = baseKey32;
                        }
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Command Array 
        /// </summary>
        /// <param name="execCommandOperationsCode">Commando Code.</param>
        /// <param name="value1">Value 1.</param>
        /// <param name="value2">Value 2.</param>
        /// <param name="value3">Value 3.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int ExecCommand(uint execCommandOperationsCode, ref string value1, ref string value2, ref string value3)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(
                this,
                execCommandOperationsCode, value1, value2, value3))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeAdminTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                try
                {
                    // The uint is cast to int first, so codes above int.MaxValue become negative
                    // enum values.
                    var execCommandId = (ExecCommandId)((int)execCommandOperationsCode);
                    ConfigDBFactory.CreateConfigDBInternInstance()
                      .ExecCommand(bridgeServerName, execCommandId, ref value1, ref value2, ref value3);
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                // The ref values are traced even after a failure, showing whatever the call left
                // in them.
                ConfigLog.TraceParam(methodTrace, "outValue1", value1);
                ConfigLog.TraceParam(methodTrace, "outValue2", value2);
                ConfigLog.TraceParam(methodTrace, "outValue3", value3);

                return returnValue;
            }
        }

        /// <summary>
        /// ExistsKey method.
        /// </summary>
        /// <param name="subkeyPath">Subkey Path.</param>
        /// <param name="existKey">ExistKey.</param>
        /// <returns>Returns the execution status.</returns>
        public int ExistsKey(string subkeyPath, out bool existKey)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, subkeyPath))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var exist = false;
                try
                {
                    // Goes through baseKey directly, not GetRelativKey, so an empty path is passed
                    // as given.
                    exist = baseKey.ExistsKey(subkeyPath);
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                existKey = exist;
                return returnValue;
            }
        }

        /// <summary>
        /// GetKeyCount method.
        /// </summary>
        /// <param name="keyPath">Key Path.</param>
        /// <param name="keyCount">Key Count.</param>
        /// <returns>Retun the GetKeyCount.</returns>
        public int GetKeyCount(string keyPath, out uint keyCount)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var kCount = 0u;
                try
                {
                    var registry = GetRelativKey(keyPath);
                    var subKeys = registry.GetKeyNames();
                    // Counts only direct subkeys. An empty or null path counts the subkeys of the
                    // base key.
                    kCount = (uint)subKeys.Length;
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                keyCount = kCount;
                return returnValue;
            }
        }

        /// <summary>
        /// GetKeyName method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="index">Index.</param>
        /// <param name="keyName">Key Name.</param>
        /// <returns>Returns Zero on success, an error code on failure.</returns>
        public int GetKeyName(string keyPath, uint index, out string keyName)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, index))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var kName = string.Empty;
                try
                {
                    // The names are read again on every call. Indexing with GetKeyCount is
                    // consistent only if no key is added or removed in between.
                    var registry = GetRelativKey(keyPath);
                    var subKeys = registry.GetKeyNames();
                    // An index past the end throws, which returns the system error code and an
                    // empty name.
                    kName = subKeys[index];
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                keyName = kName;
                return returnValue;
            }
        }

        /// <summary>
        /// ExistsEntry method.
        /// </summary>
        /// <param name="keyPath">Key Path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="existEntry">Exist Entry.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int ExistsEntry(string keyPath, string entryName, out bool existEntry)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var exist = false;
                try
                {
                    exist = GetRelativKey(keyPath).ExistsEntry(entryName);
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                existEntry = exist;
                return returnValue;
            }
        }

        /// <summary>
        /// GetEntryCount method.
        /// </summary>
        /// <param name="keyPath">Key Path.</param>
        /// <param name="entryCount">EntryCount.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int GetEntryCount(string keyPath, out uint entryCount)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var eCount = 0u;
                try
                {
                    var registry = GetRelativKey(keyPath);
                    var entries = registry.GetEntrieNames();
                    eCount = (uint)entries.Length;
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                entryCount = eCount;
                return returnValue;
            }
        }

        /// <summary>
        /// GetEntryName method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="index">Index.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="type">Type.</param>
        /// <param name="length">Length.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int GetEntryName(string keyPath, ulong index, out string entryName, out int type, out int length)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, index))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var eLength = 0;
                var eType = 0;
                var eName = string.Empty;
                try
                {
                    var registry = GetRelativKey(keyPath);
                    // An index past the end throws. The error code is then returned with an empty
                    // name, type 0 and length 0.
                    var entries = registry.GetEntries();
                    eName = entries[index].Name;
                    var eValue = entries[index].Value;
                    if (eValue is string str)
                    {
                        // The length counts a terminating character, so "abc" reports 4.
                        eLength = str.Length + 1;
                        eType = REG_SZ;
                    }
                    else if (eValue is uint)
                    {
                        eLength = DWORD_LENGTH;
                        eType = REG_DWORD;
                    }
                    else if (eValue is byte[] array)
                    {
                        // Reports the byte count, not the length of the hex text GetEntryValue
                        // returns, so {0x0A, 0xFF} gives 2 here and "0AFF" there.
                        eLength = array.Length;
                        eType = REG_BINARY;
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                entryName = eName;
                type = eType;
                length = eLength;
                return returnValue;
            }
        }

        /// <summary>
        /// GetEntryValue method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="value">Value.</param>
        /// <param name="type">Type.</param>
        /// <param name="length">Length.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int GetEntryValue(string keyPath, string entryName, out string value, out int type, out int length)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                int vLength;
                int vType;
                string vValue;
                object eValue = null;
                try
                {
                    var registry = GetRelativKey(keyPath);
                    // The marker name reads the key's default value instead of an entry. A missing
                    // default value is reported as an empty REG_SZ of length 1.
                    if (entryName == _standard)
                    {
                        var standardValue = registry.GetValueOrDefault(_standard);
                        if (standardValue == null)
                        {
                            standardValue = string.Empty;
                            vLength = 1;
                            vType = REG_SZ;
                        }
                        else if (standardValue == _standard)
                        {
                            standardValue = string.Empty;
                            vLength = 1;
                            vType = REG_UNDEFINED;
                        }
                        else
                        {
                            vLength = standardValue.Length + 1;
                            vType = REG_SZ;
                        }

                        vValue = standardValue;
                    }
                    else
                    {
                        // A null or empty entry name skips the lookup and returns S_OK with an
                        // empty REG_UNDEFINED value of length 0.
                        if (!entryName.IsNullOrEmpty())
                        {
                            // Tests the key itself, because an empty subpath refers to the key
                            // this ConfigKey already points at.
                            if (registry.ExistsKey(string.Empty))
                            {
                                if (registry.ExistsEntry(entryName))
                                {
                                    var entry = registry.GetEntry(entryName);
                                    eValue = entry.Value;
                                }
                                else
                                {
                                    // These codes are returned without LastErrorTrack, so
                                    // GetLastError still reports the exception stored by an
                                    // earlier failure.
                                    returnValue = MAKE_HRESULT(SEVERITY_ERROR, FACILITY_ITF, PRO_ERROR_NOSUCHENTRY);
                                }
                            }
                            else
                            {
                                returnValue = MAKE_HRESULT(SEVERITY_ERROR, FACILITY_ITF, PRO_ERROR_SRCKEYPATHNOTVALID);
                            }
                        }

                        if (eValue is string s)
                        {
                            var standardValue = s;
                            if (standardValue == null)
                            {
                                standardValue = string.Empty;
                                vLength = 1;
                                vType = REG_SZ;
                            }
                            else
                            {
                                vLength = standardValue.Length + 1;
                                vType = REG_SZ;
                            }

                            vValue = standardValue;
                        }
                        else if (eValue is uint u)
                        {
                            // The uint is returned as decimal text. The length stays 4 to match
                            // the DWORD size.
                            vValue = u.ToString();
                            vLength = DWORD_LENGTH;
                            vType = REG_DWORD;
                        }
                        else if (eValue is byte[] array)
                        {
                            // Binary data travels as uppercase hex text, two characters per byte,
                            // which SetBinaryValue reverses.
                            vValue = ByteToString(eValue);
                            vLength = array.Length;
                            vType = REG_BINARY;
                        }
                        else
                        {
                            vValue = string.Empty;
                            vLength = 0;
                            vType = REG_UNDEFINED;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure also resets the outputs to an empty REG_UNDEFINED value of
                    // length 0.
                    returnValue = LastErrorTrack(ex);
                    vValue = string.Empty;
                    vLength = 0;
                    vType = REG_UNDEFINED;
                }

                value = vValue;
                length = vLength;
                type = vType;
                return returnValue;
            }
        }

        /// <summary>
        /// SetStringValue method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="value">Value.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int SetStringValue(string keyPath, string entryName, string value)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName, value))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var setValue = value;
                try
                {
                    // With the marker name, the text is written to the key's own default value
                    // rather than to an entry of that name.
                    if (entryName == _standard)
                    {
                        GetRelativKey(keyPath).Value = setValue;
                    }
                    else
                    {
                        var entry = GetRelativKey(keyPath).GetEntry(entryName);
                        entry.Value = setValue;
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// SetDoubleWordValue method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="value">Value.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int SetDoubleWordValue(string keyPath, string entryName, uint value)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName, value))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                var setValue = value;
                try
                {
                    var entry = GetRelativKey(keyPath).GetEntry(entryName);
                    entry.Value = setValue;
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// SetBinaryValue method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <param name="value">Value.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int SetBinaryValue(string keyPath, string entryName, string value)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName, value))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var setValue = value;
                var returnValue = S_OK;
                try
                {
                    // Converting first means malformed hex fails before the key or entry is
                    // touched.
                    var byteArray = StringToByteArray(setValue);
                    IConfigEntry entry = null;

                    entry = GetRelativKey(keyPath).GetEntry(entryName);

                    entry.Value = byteArray;
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// DeleteKey method.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="force">Force.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int DeleteKey(string keyPath, uint force)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, force))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                try
                {
                    var keyToRemove = GetRelativKey(keyPath);
                    // An empty subpath tests whether keyToRemove itself exists.
                    if (keyToRemove.ExistsKey(string.Empty))
                    {
                        // Any non-zero force removes the key together with its entries and
                        // subkeys.
                        if (force != 0)
                        {
                            keyToRemove.RemoveKey(string.Empty);
                        }
                        else
                        {
                            var entries = keyToRemove.GetEntries();
                            var subKeys = keyToRemove.GetKeys();

                            // Without force, only a key with no entries and no subkeys is removed.
                            // Otherwise a ConfigException is thrown, which maps to the KDB error
                            // code.
                            if (subKeys.Length == 0 && entries.Length == 0)
                            {
                                keyToRemove.RemoveKey(string.Empty);
                            }
                            else
                            {
                                var error = new CdbErrorKeyNotEmpty(this, baseKey.MachineName, keyPath);
                                throw new ConfigException(error);
                            }
                        }
                    }
                    else
                    {
                        // A missing key is reported as a ConfigException, so the caller gets the
                        // KDB code rather than the system code.
                        var error = new CdbErrorSrcKeyPathNotValid(this, baseKey.MachineName, keyPath, "Der zu löschende Schlüssel exitiert nicht");
                        throw new ConfigException(error);
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Delete entry.
        /// </summary>
        /// <param name="keyPath">Key path.</param>
        /// <param name="entryName">Entry Name.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int DeleteEntry(string keyPath, string entryName)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, keyPath, entryName))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTreeTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                var returnValue = S_OK;
                try
                {
                    var registry = GetRelativKey(keyPath);
                    registry.RemoveEntry(entryName);
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// BeginReadTransaction method.
        /// </summary>
        /// <param name="timeout">Timeout.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int BeginReadTransaction(uint timeout)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, timeout))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTransactionTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                ConfigLog.TraceMessage(methodTrace, bridgeServerName);
                var returnValue = S_OK;
                try
                {
                    readTa = new ConfigTaScopeRead(this);
                    // Every Begin must be matched by one End. The stack depth is traced so that
                    // mismatched pairs show up in the log.
                    readTaStack.Push(readTa);

                    var reserveStackCount = readTaStack.Count;
                    ConfigLog.TraceMessage(methodTrace, reserveStackCount.ToStringInvariant());
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// EndReadTransaction method.
        /// </summary>
        /// <returns>Returns Zero on success, an error code on failure.</returns>
        public int EndReadTransaction()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTransactionTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                ConfigLog.TraceMessage(methodTrace, bridgeServerName);
                var returnValue = S_OK;
                try
                {
                    var reserveStackCount = readTaStack.Count;

                    // Ending with an empty stack only writes a trace line and still returns S_OK.
                    if (reserveStackCount > 0)
                    {
                        ConfigLog.TraceMessage(methodTrace, reserveStackCount.ToStringInvariant());
                        // Complete runs before Dispose. If Complete throws, the transaction is
                        // still disposed and already popped, so it cannot be ended again.
                        using (var transaction = readTaStack.Pop())
                        {
                            transaction.Complete();
                        }
                    }
                    else
                    {
                        ConfigLog.TraceMessage(methodTrace, "Fehler:  StackCount = 0 !!!!!");
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// BeginWriteTransaction method.
        /// </summary>
        /// <param name="timeout">Timeout.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int BeginWriteTransaction(uint timeout)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, timeout))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTransactionTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                ConfigLog.TraceMessage(methodTrace, bridgeServerName);
                var returnValue = S_OK;
                try
                {
                    writeTa = new ConfigTaScopeWrite(this);
                    // Nested write transactions stack up. Each Commit or Abort handles only the
                    // innermost one.
                    writeTaStack.Push(writeTa);

                    var reserveStackCount = writeTaStack.Count;
                    ConfigLog.TraceMessage(methodTrace, "WriteTA_Stackdepth: " + reserveStackCount.ToStringInvariant());
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// AbortWriteTransaction method.
        /// </summary>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int AbortWriteTransaction()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTransactionTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                ConfigLog.TraceMessage(methodTrace, bridgeServerName);
                var returnValue = S_OK;
                try
                {
                    var reserveStackCount = writeTaStack.Count;
                    if (reserveStackCount > 0)
                    {
                        ConfigLog.TraceMessage(methodTrace, "WriteTA_Stackdepth: " + reserveStackCount.ToStringInvariant());
                        // Popped before Abort runs, so a failing Abort still removes the
                        // transaction from the stack.
                        using (var transaction = writeTaStack.Pop())
                        {
                            // --> hier bleiben (nicht in den dispose) da sonst Aufrufreihenfolgen
                            // und boolean ergebnis des execute-writer abgeschaltet werden würden!!     
                            transaction.Abort();
                        }
                    }
                    else
                    {
                        ConfigLog.TraceMessage(methodTrace, "Fehler:  StackCount = 0 !!!!!");
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// CommitWriteTransaction method.
        /// </summary>
        /// <param name="timeout">Timeout.</param>
        /// <returns>Zero on success, an error code on failure.</returns>
        public int CommitWriteTransaction(uint timeout)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, timeout))
            {
                ConfigLog.TraceMessage(methodTrace, bridgeTransactionTags);
                ConfigLog.TraceMessage(methodTrace, traceInstanceKennung);
                ConfigLog.TraceMessage(methodTrace, bridgeServerName);
                var returnValue = S_OK;
                try
                {
                    var reserveStackCount = writeTaStack.Count;

                    if (reserveStackCount > 0)
                    {
                        ConfigLog.TraceMessage(methodTrace, "WriteTA_Stackdepth: " + reserveStackCount.ToStringInvariant());
                        // Popped before Commit runs, so a failed commit leaves no transaction
                        // behind to abort. The caller gets only the error code.
                        using (var transaction = writeTaStack.Pop())
                        {
                            transaction.Commit();
                        }
                    }
                    else
                    {
                        ConfigLog.TraceMessage(methodTrace, "Fehler:  StackCount = 0 !!!!!");
                    }
                }
                catch (Exception ex)
                {
                    returnValue = LastErrorTrack(ex);
                }

                // Records the final code in the trace, including failures mapped by
                // LastErrorTrack.
                ConfigLog.SetMethodReturnValue(methodTrace, returnValue);

                return returnValue;
            }
        }

        #region Private methods

        private static int MAKE_HRESULT(int sev, int fac, int code)
        {
            // Severity goes to bit 31, facility to bits 16 to 30 and the code to the low bits. For
            // example, (1, 4, 124) gives 0x8004007C, which is -2147221380 as an int. Likewise 123
            // gives -2147221381, 17 gives -2147221487 and 1 gives -2147221503.
            return ((sev << 31) | (fac << 16) | code);
        }

        #endregion

        #region Private members


        private ConfigKey GetHiveKey(uint hive)
        {
            switch (hive)
            {
                case 1: //CD_CHIVE_LOCAL_MACHINE:
                    return new ConfigKey(this, RegistrySection.CustomerConfigHKLM);
                case 2: //CD_CHIVE_CURRENT_USER:             
                    return new ConfigKey(this, RegistrySection.UserConfigHKU);
                case 3: //CD_CHIVE_CLASSES_ROOT:             
                    return new ConfigKey(this, RegistrySection.dSPCGlobalDataHKCR);
                case 4: //CD_CHIVE_USERS:                    
                    return new ConfigKey(this, RegistrySection.UserSwitchedConfigHKU);
                // Any other hive value, including 0, falls back to the current-user section.
                default:
                    return new ConfigKey(this, RegistrySection.UserConfigHKCU);
            }
        }


        private ConfigKey GetBaseKey(string serverName, uint hive)
        {
            ConfigKey mBaseKey;

            // With a server name the hive is ignored and the key is built from the server name as
            // a complete path.
            if (string.IsNullOrEmpty(serverName))
            {
                mBaseKey = GetHiveKey(hive);
            }
            else
            {
                mBaseKey = new ConfigKey(configDBAccess, serverName, ConfigKeyLocation.CompletePath);
            }

            return mBaseKey;
        }

        private ConfigKey GetRelativKey(string keyPath)
        {
            ConfigKey regKey;

            // A null or empty path returns the base key itself rather than a new child key.
            if (string.IsNullOrEmpty(keyPath))
            {
                regKey = baseKey;
            }
            else
            {
                // The path is resolved relative to the current baseKey, so the result depends on
                // the last Use64BitHive choice.
                regKey = new ConfigKey(baseKey, keyPath);
            }

            return regKey;
        }

        /// <summary>
        /// Called when an error occures.
        /// Logs the error and sets the last error object of this bridge.
        /// </summary>
        /// <param name="ex">Thrown Exception</param>
        /// <returns>Returns the last error.</returns>
        private int LastErrorTrack(Exception ex)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracingCom(this, bridgeErrorTags))
            {
                // Stored before the code is chosen, so GetLastError always describes the failure
                // behind the most recent code from this method.
                LastException = ex;
                int hResult;
                var hrText = "KDB-HRESULT hr: ";
                // ConfigException failures map to PRO_ERROR_KDB. Every other exception, such as
                // bad hex input or an index out of range, maps to PRO_ERROR_SYSTEM.
                if (LastException is ConfigException)
                {
                    hResult = MAKE_HRESULT(SEVERITY_ERROR, FACILITY_ITF, PRO_ERROR_KDB);
                }
                else
                {
                    hResult = MAKE_HRESULT(SEVERITY_ERROR, FACILITY_ITF, PRO_ERROR_SYSTEM);
                    hrText = "SYSTEM-HRESULT hr: ";
                }

                ConfigLog.TraceMessage(methodTrace, hrText + hResult.ToStringInvariant() + "  Fehlertext: " + ex.Message);
                return hResult;
            }
        }

        /// <summary>
        /// Conevert of Byte Array to String
        /// </summary>
        /// <param name="byteValue">Byte array to convert.</param>
        /// <returns>Returns the hex string.</returns>
        private static string ByteToString(object byteValue)
        {
            var hexByteValue = new StringBuilder();

            // Anything that is not a byte array yields an empty string. An empty array does too.
            if (byteValue is byte[] value)
            {
                var tmpByteValue = value;

                foreach (var c in tmpByteValue)
                {
                    // Each byte becomes exactly two uppercase hex digits, so {0x0A, 0xFF} gives
                    // "0AFF".
                    hexByteValue.Append(c.ToString("x2").ToUpperInvariant());
                }
            }

            return hexByteValue.ToString();
        }

        /// <summary>
        /// String to byte array.
        /// </summary>
        /// <param name="hexString">HexString.</param>
        /// <returns>Returns byte array.</returns>
        private static byte[] StringToByteArray(string hexString)
        {
            // Odd-length input drops its last character, so "ABC" gives {0xAB}. Empty input gives
            // an empty array. Null input or a non-hex pair throws, which the callers map to the
            // system error code.
            var rtValue = new byte[hexString.Length / 2];
            for (var i = 0; i < (hexString.Length / 2); i++)
            {
                rtValue[i] = (byte)int.Parse(hexString.Substring(i * 2, 2), NumberStyles.HexNumber);
            }

            return rtValue;
        }
        #endregion Private members

        #region Properties

        /// <summary>
        /// Set only by LastErrorTrack. It stays null until the first tracked failure on this
        /// instance.
        /// </summary>
        private Exception LastException { get; set; }

        #endregion
        public void ClearCache()
        {
        }
    }
}
