using System;
using System.Collections.Generic;
using System.Globalization;
using System.                   Text;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Torderel.ConfigDB.DataStorage.Seams.Interfaces;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Locates the configdb directory for a server descriptor. Stored CentralConfigDB entries of
    /// the current user are tried first, then fixed layouts, then a walk through the shares, and
    /// the path that works is written back.
    /// </summary>
    internal static class ConfigDbDirectorySearcher 
    {
        internal static class CdbSearcherConsts
        {
            
            public const string CentralConfigDb = "CentralConfigDB";
            public const string ConfigDbPath1 = "ConfigDBPath1";
            public const string Windvsw1 = "windvsw1";
            public const string Configdb = "configdb";
            public const string Torderel = "torderel";
            public const string Datevapp = "datevapp";
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string GetConfigDbPath(DatabaseDescriptor Target2GetPath4)
        {
            return GetConfigDbPath(Target2GetPath4, false );
        }

        /// <summary>
        /// Returns null when the descriptor is null or is neither user, machine nor server. Throws
        /// for user and machine descriptors and when no path is found for a server.
        /// </summary>
        public static string GetConfigDbPath(DatabaseDescriptor Target2GetPath4, bool deliverLocalViewIfPossible )
        {
            
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, Target2GetPath4))
            {
                String configDbPath = null;
                if ( Target2GetPath4 != null )
                {
                    if (Target2GetPath4.IsCdbUser)
                    {
                        CdbErrorInternalError userError = new CdbErrorInternalError(null);
                        userError.AddAdditionalInfo("Grund", "Dieser User-Descriptor wird von der KonfigDB nicht unterstützt.");
                        userError.AddAdditionalInfo("Descriptor", Target2GetPath4.ToString());
                        throw new ConfigException(userError);
                    }

                    if (Target2GetPath4.IsCdbMachine)
                    {
                        CdbErrorInternalError machineError = new CdbErrorInternalError(null);
                        machineError.AddAdditionalInfo("Grund", "Dieser Maschinen-Descriptor wird von der KonfigDB nicht unterstützt.");
                        machineError.AddAdditionalInfo("Descriptor", Target2GetPath4.ToString());
                        throw new ConfigException(machineError);
                    }

                    if (Target2GetPath4.IsCdbServer)
                    {
                        string result = GetServerPath(Target2GetPath4.Name, deliverLocalViewIfPossible);
                        if (result == null)
                        {
                            ConfigException ce = new ConfigException(new CdbErrorNoServerDB(null, Target2GetPath4.Name));
                            ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, ce);
                            throw ce;
                        }

                        // Runs before the UNC prefix is added, so the stored value stays
                        // share-relative (for example "\windvsw1\configdb") or local (for example
                        // "D:\x\configdb"). A share-relative value is what
                        // SearchCentralConfigDbPathInFileSystem appends to "\\server" on the next
                        // call.
                        ClearCdbPaths(Target2GetPath4.Name, result );

                        // A local result only comes from the search on this machine, so it is
                        // returned without the server prefix.
                        if (IsPathLocal(result))
                        {
                            configDbPath = result;
                        }
                        else
                        {
                            // Server "srv" with result "\windvsw1\configdb" gives
                            // "\\srv\windvsw1\configdb". The result must therefore start with a
                            // backslash.
                            configDbPath = "\\\\" + Target2GetPath4.Name + result;
                        }
                    }
                }

                ConfigLog.SetMethodReturnValue(configMethodTrace, configDbPath);
                return configDbPath;
            }
        }

        #region IsPathLocal
        private static bool IsPathLocal(String path)
        {
            // Any colon counts as local, so "C:\data" gives true and "\share\dir" gives false.
            // Throws on a null path.
            String[] lws = path.Split(':');
            if (lws.Length > 1)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region GetServerPath -- here the production of target is done
        /// <summary>
        /// Each step runs only when the one before found nothing, ordered from cheap to slow. A
        /// local directory walk (only when the name is this machine and the setting or caller
        /// allows it), then stored paths, then the fixed \windvsw1\configdb, then a recursive walk
        /// through every share.
        /// </summary>
        private static string GetServerPath(string serverName, bool deliverLocalViewIfPossible )
        {
            using (ConfigLog.StartMethodTracing(null, serverName))
            {
                if (serverName == null)
                {
                    return null;
                }

                String foundServerPathName=null;
                // The setting is only read when the name matches this machine, because &&
                // evaluates left to right.
                if ( IsThisServernameTheMachineName(serverName) 
                        && (InternalSettingsTyped.GetTypedInternalSettings().CdbSearchConversionToLocalConfigDbPath
                            || deliverLocalViewIfPossible))
                {
                    foundServerPathName = SearchForConfigDbPathOnThisServer( serverName );
                }

                if ( foundServerPathName == null ) 
                {
                    foundServerPathName = SearchCentralConfigDbPathInFileSystem(serverName);
                }

                if (foundServerPathName == null)
                {
                    // einheitlich für alle gesucht (ganz langsam im LAN/WAN)
                    foundServerPathName = SearchBlindForPathInFilesystem(serverName);
                   
                }

                if (foundServerPathName == null)
                {
                    // zum Schluss doch in alle Shares hineingehen, das kann wirklich sehr lange dauern!
                    foundServerPathName = SearchForConfigDbPathInAllShares(serverName);
                }
                return foundServerPathName;
            }
        }

        internal static bool IsThisServernameTheMachinenameForTest( string serverName )
        {
            return IsThisServernameTheMachineName( serverName );
        }

        /// <summary>
        /// Machine names are compared ordinal and case-insensitive, so "SRV01" matches "srv01". A
        /// fully qualified name or an IP address does not match.
        /// </summary>
        private static bool IsThisServernameTheMachineName(string serverName)
        {
            string localmachineName = Environment.MachineName;

            // machine name not case sensitive
            if (String.Compare(localmachineName, serverName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // its the local machine, we dont need Servicelevel-like behaviour then
                    return true;
            }
            return false;
        }
        #endregion

        #region SearchForConfigDbPathOnThisServer for internal test
        /// <summary>
        /// Method is provided for internal testing.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        internal static string SearchForConfigDbPathOnThisServerForTest(string serverName)
        {
            return SearchForConfigDbPathOnThisServer(serverName);
        }
        #endregion SearchForConfigDbPathOnThisServer

        #region SearchForConfigDbPathOnThisServer aggregated function
        /// <summary>
        /// Searches the local directories behind this machine's shares, without going through the
        /// network. Returns null when there are no shares or when nothing is found within the
        /// configured depth.
        /// </summary>
        private static string SearchForConfigDbPathOnThisServer(string serverName)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName))
            {
                String foundServerPathName = null;

                # region get local shares an parse them for configdb
                // Null means no shares were reported, which differs from an empty result.
                IList<string> sl = CreateSortedLocalPathListFromServer(serverName);

                if (sl != null)
                {
                    ConfigLog.TraceMessage(configMethodTrace, "Alle lokalen Pfade in Suchreihenfolge: " + sl );

                    foundServerPathName = SearchRecursiveForConfigDbPathInAllShares(sl, serverName, true);
                }
                # endregion

                ConfigLog.SetMethodReturnValue(configMethodTrace, foundServerPathName );
                return foundServerPathName;
            }
        }
       
        private static IList<string> CreateSortedLocalPathListFromServer(string serverName)
        {
            IDictionary<string, String> shares = GetLocalSharesAndPathsFromServer(serverName);

            // Throws if GetShares returns null. An empty dictionary leads to null.
            if (shares.Count > 0)
            {
                // change the list order to get configdi/windvsw1 before well known valid share
                return CreatePathListSortedInSpecialOrder(shares);
            }
            return null;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [Obsolete]
        public static IDictionary<String, String> GetMultiTenancyConfigDBPartitions()
        {
            // Load shares from this PC:
            var shares = GetShareListWithWMI(Environment.MachineName);

            // Search for configdb subdirectories in all shares:
            var configDbPartitions = new Dictionary<String, String>();
            // Only the first match in a share counts, and the depth of 3 is fixed here and does
            // not follow the setting. Add throws if a share name appears twice, which a dictionary
            // cannot hold anyway.
            foreach (var share in shares)
            {
                var searchPath = BuildPath2Search4ConfigDb(share.Value, null);
                var match = DoSearch(searchPath, 3);
                if (!String.IsNullOrEmpty(match))
                {
                    configDbPartitions.Add(share.Key, share.Value);
                }
            }

            return configDbPartitions;
        }
        #endregion SearchForConfigDbPathOnThisServer

        #region helper functions for double used calls
        /// <summary>
        /// Puts the well-known shares windvsw1, torderel and datevapp first, in that order, and the
        /// rest after them in dictionary order. The caller's dictionary loses those keys, because
        /// it is changed in place.
        /// </summary>
        private static IList<string> CreatePathListSortedInSpecialOrder(IDictionary<string, string> sharesWithPath)
        {
            // change the list order to get configdi/windvsw1 before well known valid share
            string[] specialOrderNames = new string[] { CdbSearcherConsts.Windvsw1, CdbSearcherConsts.Torderel, CdbSearcherConsts.Datevapp };
            IList<string> sortedList = new List<string>();
            var j=0;
            for (var i = 0; i < specialOrderNames.Length; i++)
            {
                string pathTest;
                // The key is looked up in lower case, while Remove below uses the constant as
                // written. Both only agree because the constants are already lower case. The
                // lookup is case-sensitive unless the dictionary was built with a comparer.
                if (sharesWithPath.TryGetValue(specialOrderNames[i].ToLowerInvariant(), out pathTest))
                {
                        sortedList.Insert(j, pathTest);
                        j++;
                        // The key is removed so the loop below does not add the same path a second
                        // time.
                        sharesWithPath.Remove(specialOrderNames[i]);
                }
            }

            // ... and unify all in sl 
            foreach (var test in sharesWithPath)
            {
                string dummy;
                sharesWithPath.TryGetValue(test.Key, out dummy );
                sortedList.Add(dummy);
            }

            return sortedList;
        }

        private static IDictionary<string,String> GetLocalSharesAndPathsFromServer(String serverName)
        {
            IDictionary<String, String> foundShares = GetShareListWithWMI( serverName );

            return foundShares;
        }

        /// <summary>
        /// The share names come with their local directory paths from the WMI-based implementation.
        /// On the local branch, the values are searched as directories.
        /// </summary>
        private static IDictionary<string, string> GetShareListWithWMI(string serverName)
        {
            IDataStorageNetworkInformation networkInformation =
                DataStorageTypeCatalog.Instance.GetDefinition<IDataStorageNetworkInformationWMI>();
            return networkInformation.GetShares(serverName);

        }
#endregion helper functions for double used calls
        
        #region SearchCentralConfigDbPathInFileSystem for internal test
        /// <summary>
        /// Method is provided for internal testing.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        internal static string SearchCentralConfigDbPathInFileSystemForTest(string serverName)
        {
            return SearchCentralConfigDbPathInFileSystem( serverName );
        }
        #endregion SearchCentralConfigDbPathInFileSystem for internal test

        #region SearchCentralConfigDbPathInFileSystem aggregated function
        /// <summary>
        /// Search for an accessible ConfigDDBPath in the Filesystem
        /// This search is based on entries from the CentralConfigDB on the currently executed machine.
        /// 1. The UNC name of the server is known, we support local names from the CentralConfigDB <br>
        /// 2. the servername is not known: we try svw1<br>
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        private static String SearchCentralConfigDbPathInFileSystem(String serverName)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName))
            {
                String foundServerPathName = null;
                IConfigEntry[] configDBPaths = null;

                configDBPaths = GetCentralConfigDbPaths(serverName);

                // Entries are tried in the order the store returns them, and the first one that
                // exists wins. A drive-letter value like "F:\windvsw1\configdb" is checked as
                // "\\server\windvsw1\configdb", on the assumption that the share name matches the
                // local directory.
                foreach (IConfigEntry configDBPath in configDBPaths)
                {
                    // we definitivly prefer the UNC name, 
                    // since we need a compare when we leave this function
                    String path = MakePathWithoutLw(configDBPath.Value.ToString() );
                    StringBuilder sb = new StringBuilder(string.Format(CultureInfo.InvariantCulture, @"\\{0}{1}", serverName, path));
                    if (PathExists(sb.ToString()))
                    {
                        // The share-relative path is returned, not the full UNC path. This keeps
                        // it equal to the value stored by ClearCdbPaths, so no cleanup happens on
                        // the next call.
                        foundServerPathName = path;
                        break;
                    }
                }

                ConfigLog.SetMethodReturnValue(configMethodTrace, foundServerPathName);
                return foundServerPathName;
            }
        }
        #endregion SearchCentralConfigDbPathInFileSystem

        #region CheckUserConfigDBPathAccessible
        /// <summary>
        /// CheckUserConfigDBPathAccessible returns a value if the current User-ConfigDBPath is accessible or not
        /// returns true if accessible 
        /// returns false if not accessible
        /// returns null if no UserConfigDBPath slot available, an entry is a placeholder or in the case of an Exception
        /// </summary>
        internal static Nullable<bool> CheckUserConfigDBPathAccessible(string serverName)
        {
            Nullable<bool> retResult;
            try
            {
                var configDBPaths = GetCentralConfigDbPaths(serverName);
                if (configDBPaths.Length == 0)
                {
                    retResult = null;
                }
                else
                {
                    // we have some strange entries where we only wants overwrite
                    foreach (var configDBPath in configDBPaths)
                    {
                        var testStr = configDBPath.Value.ToString();
                        // A blank value or one containing "$$" or "~" is a placeholder and not a
                        // real path, so the result is unknown instead of false.
                        if ( string.IsNullOrWhiteSpace(testStr) ||
                            testStr.Contains("$$") || testStr.Contains("~") )
                            {
                                return null;
                            }
                    }

                    retResult = (SearchCentralConfigDbPathInFileSystem(serverName) != null);
                }
            }
            catch (Exception)
            {
                retResult = null;
            }
            return retResult;
        }
        #endregion CheckUserConfigDBPathAccessible

        #region helper functions for Searching
        /// <summary>
        /// To optimize the network search, known SharePoints can be searched local:
        /// MakePathWithoutLw() gets a local shared name like F:\blablablabal and 
        /// returns the share Name without Lw  blablablabal
        /// </summary>
        private static String MakePathWithoutLw( String path )
        {
            String[] ss = path.Split(':');
            if ( ss.Length <= 1 ) 
            {
                return path;
            }
            return ss[1];
        }

        #endregion helper functions for Searching

        #region Blind check for valid computername
        /// <summary> 
        /// Method is provided for internal testing.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        internal static String SearchBlindForPathInFilesystemForTest( String serverName ) 
        {
            return SearchBlindForPathInFilesystem( serverName );
        }

        private static String SearchBlindForPathInFilesystem(String serverName) 
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName)) 
            {
                String foundServerPathName = null;
                // Only this one fixed layout is checked, with no share listing and no recursion.
                var sb_path = new StringBuilder( "\\" + CdbSearcherConsts.Windvsw1 + "\\" + CdbSearcherConsts.Configdb );
                StringBuilder sb = new StringBuilder(string.Format(CultureInfo.InvariantCulture, @"\\{0}{1}", serverName, sb_path.ToString()));
                if (PathExists(sb.ToString()))
                {
                    foundServerPathName = sb_path.ToString(); 
                }
                
                ConfigLog.SetMethodReturnValue(configMethodTrace, foundServerPathName);
                return foundServerPathName;
            }
        }
        #endregion Blind check for valid computername

        #region GetCentralConfigDbPaths
        /// <summary>
        /// Returns an empty array, never null, when the server key is missing, so callers can loop
        /// over the result and check its Length without a null check.
        /// </summary>
        private static IConfigEntry[] GetCentralConfigDbPaths(String serverName)
        {
            using (ConfigLog.StartMethodTracing(null, serverName))
            {
                StringBuilder sbKey = new StringBuilder("CentralConfigDB\\" + serverName);

                var centralConfigDbKey = new ConfigDBIntern().GetRootCurrentUser().GetKey(sbKey.ToString());
                IConfigEntry[] retvalue;
                // An empty name checks whether the key itself exists.
                if (centralConfigDbKey.ExistsKey(""))
                {
                    retvalue =  centralConfigDbKey.GetEntries();
                }
                else
                {
                    retvalue = new IConfigEntry[0];
                }
                return retvalue;
            }
        }
        #endregion GetCentralConfigDbPaths

        #region GetCentralConfigDbKeyForTest
        internal static IConfigKey GetCentralConfigDbKeyForTest( string serverName )
        {
            return GetCentralConfigDbKey( serverName );
        }

        private static IConfigKey GetCentralConfigDbKey(String serverName)
        {
            StringBuilder sbKey = new StringBuilder("CentralConfigDB\\" + serverName);
            return new ConfigDBIntern().GetRootCurrentUser().GetKey(sbKey.ToString());
        }
        #endregion GetCentralConfigDbKeyForTest


        #region ClearCdbPaths and CheckCentralConfigDb

        /// <summary>
        /// ClearCdbPaths(serverName, centralConfigDbPathValid)
        /// 
        /// checks the situation of the CentralConfigDB: 
        /// -      if the key CentralConfigDB exists and contains an entry named ConfigDBPath1, the value of this entry is the same as centralConfigDbPathValid
        /// than no clean operation is necessary
        /// -      in all other cases the subkey of the computername is removed and a new entry is set
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="centralConfigDbPathValid"></param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal static void ClearCdbPaths(String serverName, String centralConfigDbPathValid)
        {
            try
            {
                using (ConfigLog.StartMethodTracing(null, serverName, centralConfigDbPathValid))
                {
                    bool doNeedCleaning = true;
                    var centralConfigDbKey = GetCentralConfigDbKey(serverName);
                    var entries = centralConfigDbKey.GetEntries();
                    // Two entries, or one entry under another name, count as untidy even if one of
                    // them holds the right path.
                    if ((entries.Length == 1) && (entries[0].Name.Equals(CdbSearcherConsts.ConfigDbPath1, StringComparison.OrdinalIgnoreCase)))
                    {
                        var entryValue = entries[0].Value as String;
                        if (entryValue != null && entryValue.Equals(centralConfigDbPathValid, StringComparison.OrdinalIgnoreCase))
                        {
                            doNeedCleaning = false;
                        }
                    }

                    if (doNeedCleaning)
                    {
                        try
                        {
                            // Removing and setting run in separate write scopes. If SetCdbPath
                            // fails, the removal has already been committed.
                            ClearCdbPathsFromKonfigDb(serverName);
                            SetCdbPath(serverName, centralConfigDbPathValid);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {
                // nothing to recover from, if entry does not exist. 

            }
        }

        /// <summary>
        /// Removes every entry under CentralConfigDB\server in one write scope. The server key
        /// itself is kept.
        /// </summary>
        private static void ClearCdbPathsFromKonfigDb(string serverName)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName))
            {
                using (var taScope = new ConfigTaScopeWrite())
                {
                    var centralConfigDbKey = GetCentralConfigDbKey(serverName);

                    var lstConfigDbPaths = GetCentralConfigDbPaths(serverName);

                    foreach (IConfigEntry configDdbPath in lstConfigDbPaths)
                    {
                        centralConfigDbKey.RemoveEntry(configDdbPath.Name);
                        ConfigLog.TraceMessage(configMethodTrace, "Gelöschter CentralConfigDBPath: " + configDdbPath.Name);
                    }
                    // Without Complete, disposing the scope would not commit the removals.
                    taScope.Complete();
                }
            }
        }

        /// <summary>
        /// Checks if CentralConfigDbPath is available for the chosen server and sets the path to the passed  value if the key is not available
        /// Or if the key is available, but the chosen server is not up to date and the entry is of type "~RemoteAccess".
        /// It does neither replace existent Configdb Paths with other paths if these are valid, since the entries are filled by the KonfigdbPostInstalls, 
        /// nor does it replace paths with this type --> "~Main" --> server up to date
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="centralConfigDbPathValid"></param>
        public static void SetCdbPathIfNotExists(String serverName, String centralConfigDbPathValid)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName, centralConfigDbPathValid))
            {
                var centralConfigDbKey = GetCentralConfigDbKey(serverName);
                // A missing key means nothing is stored for this server yet. Setting the entry
                // value writes the value for the missing key.
                if (!centralConfigDbKey.ExistsKey(""))
                {
                    // no key  testet with empty database
                    centralConfigDbKey.GetEntry(CdbSearcherConsts.ConfigDbPath1).Value = centralConfigDbPathValid;
                    ConfigLog.TraceMessage(configMethodTrace, "Serverkey existiert nicht. Key und CentralConfigDBPath neu eingetragen: " + centralConfigDbPathValid);
                    return;
                }

                var configDbEntry = centralConfigDbKey.GetEntry( CdbSearcherConsts.ConfigDbPath1 );
                Object value;

                if (!configDbEntry.TryGetValue(out value))
                {
                    // no entry testet with empty database and deleted Configpath on a server installation correct device demo
                    configDbEntry.Value = centralConfigDbPathValid;
                    ConfigLog.TraceMessage(configMethodTrace, "Serverkey existiert, CentralConfigDBPath neu eingetragen: " + centralConfigDbPathValid);
                    return;
                }
                // A "~RemoteAccess" entry is replaced only when the new path does not end in
                // "$$CONFIGDB". Any other existing value is kept.
                if (string.Equals("~RemoteAccess", value as string, StringComparison.InvariantCultureIgnoreCase) && !centralConfigDbPathValid.EndsWith("$$CONFIGDB", StringComparison.InvariantCultureIgnoreCase))
                { 
                    // failed Server update installation , overwriting wrongs entry after Server update setContent<CdDbPath etc. >
                    configDbEntry.Value = centralConfigDbPathValid;
                    ConfigLog.TraceMessage(configMethodTrace, "Serverkey existiert mit Entry '~RemoteAccess', Server uptodate, CentralConfigDBPath neu eingetragen: " + centralConfigDbPathValid);
                    return ;
                }
            }
        }

        /// <summary>
        /// Sets the CentralConfigDbPath to a specific server to the given path value
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="centralConfigDbPathValid"></param>
        public static void SetCdbPath(String serverName, String centralConfigDbPathValid)
        {
            using (var tracer = ConfigLog.StartMethodTracing(null, serverName, centralConfigDbPathValid))
            {
                using (var taScope = new ConfigTaScopeWrite())
                {

                    IConfigKey centralConfigDbKey = GetCentralConfigDbKey(serverName);

                    centralConfigDbKey.GetEntry(CdbSearcherConsts.ConfigDbPath1).Value = centralConfigDbPathValid;
                    ConfigLog.TraceMessage(tracer,  "Neu eingetragener CentralConfigDBPath: " + centralConfigDbPathValid);

                    taScope.Complete();
                }
            }
        }

        #endregion

        #region PathExist-Methods for Path search
        /// <summary>
        /// Null or empty gives false instead of a check of the current directory. Directory.Exists
        /// returns false, it does not throw, for paths that are missing or cannot be reached.
        /// </summary>
        private static bool PathExists(String pathToCheck)
        {
            if (!String.IsNullOrEmpty(pathToCheck))
            {
                return Directory.Exists(pathToCheck);
            }

            return false;
        }
        #endregion PathExist-Methods for Path search

        #region SearchForConfigDbPathInAllShares for internal testing
        /// <summary> 
        /// Method is provided for internal testing.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        internal static String SearchForConfigDbPathInAllSharesForTest(string serverName ) 
        {
            return SearchForConfigDbPathInAllShares( serverName );
        }
        #endregion SearchForConfigDbPathInAllShares for internal testing

        #region SearchForConfigDbPathInAllShares aggregated methods
        /// <summary>
        /// This is the slowest step. Every share on the server is walked over the network, with the
        /// well-known shares first. The result loses the "\\server" part, so it can be stored and
        /// prefixed like the other results.
        /// </summary>
        private static string SearchForConfigDbPathInAllShares(string serverName)
        {
            using (IConfigMethodTrace configMethodTrace = ConfigLog.StartMethodTracing(null, serverName))
            {
                String foundServerPathName = null;

                # region get shares an parse them for configdb
                // Null when the server reports no shares. In that case, CentralConfigDB\server has
                // already been removed as a side effect.
                IList<String> sl = CreateSortedShareListFromServer(serverName);

                if (sl != null )
                {
                    ConfigLog.TraceMessage(configMethodTrace, "Alle shares in Suchreihenfolge: " + sl);
                    
                    foundServerPathName = SearchRecursiveForConfigDbPathInAllShares(sl, serverName, false);
                }
                # endregion
                ConfigLog.SetMethodReturnValue(configMethodTrace, foundServerPathName);

                if (foundServerPathName != null)
                {
                    return MakePathWithoutServerName(foundServerPathName);
                    
                }
                return foundServerPathName;
            }
        }

        /// <summary>
        /// An UNC path starts with the servername followed by the share. 
        /// This helper converts these path into a pure share path.
        /// so: s\\server\sarsch\etc.  --> sarsch\etc.
        /// Path where there is no servername at the beginning will not be changed
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static String MakePathWithoutServerName( String path )
        {
            if ( path.StartsWith( @"\\", StringComparison.OrdinalIgnoreCase)) 
            {
                var pathParts = path.Split('\\');
                var sb = new StringBuilder();
                
                for ( int i = 3; i < pathParts.Length; i++) 
                {
                    sb.Append("\\");
                    sb.Append(pathParts[i]);
                }
                return sb.ToString();
            }
            
            return path;
        }

        #endregion SearchForConfigDbPathInAllShares

        #region searchRecursiveForConfigDbPathInAllShares
        /// <summary>
        /// Stops at the first share that holds a configdb directory. searchLocal chooses between
        /// the share value used as a local directory and "\\server\share".
        /// </summary>
        private static String SearchRecursiveForConfigDbPathInAllShares(IList<String> list2SearchIn, string serverName, bool searchLocal)
        {
            String foundServerPathName = null;

            // A depth of 1 checks only the share root. A depth of 0 or below never reaches zero in
            // DoSearch, so the walk has no depth limit.
            int depth = InternalSettingsTyped.GetTypedInternalSettings().CdbSearchDepthOfSearch;
            foreach (string share in list2SearchIn)
            {
                String searchPath;
                if (!searchLocal)
                {
                    // local network access.
                    searchPath = BuildPath2Search4ConfigDb( @"\\" + serverName + "\\" + share, null );
                }
                else
                {
                    // local directory access
                    searchPath = BuildPath2Search4ConfigDb( share, null );
                }
                foundServerPathName = DoSearch(searchPath, depth);
                if (!String.IsNullOrEmpty(foundServerPathName))
                {
                    break;
                }
            }
            return foundServerPathName;
        }

        /// <summary>
        /// optimized search for CONFIGDBs 
        /// A configdb is a virtual name of the directory configdb
        /// the method receives a root share without configdb                  
        /// 
        /// In case of an error deep in a subdir, the method returns null 
        /// </summary>
        private static String DoSearch(String searchPath, int depth)
        {
            // Special optimize 
            String retValue = null; 
            IConfigDBError cDbErr; 
            String[] foundDirs = GetDirs(searchPath, out cDbErr); 
            if (cDbErr == null && foundDirs != null && foundDirs.Length > 0)
            {
                retValue = foundDirs[0];
                return retValue;
            }

            // Depth counts levels including the current one. With depth 2, the root and its direct
            // subdirectories are searched.
            depth--;
            if (depth == 0) 
            {
                return retValue; 
            }

            // go deeper and deeper
            String[] subDirs = GetSubDirs(searchPath, out cDbErr);
            // When the listing fails, subDirs is null. The error check keeps the foreach from
            // throwing.
            if (cDbErr == null)
            {
                foreach (string subDir in subDirs)
                {
                    retValue = DoSearch(subDir, depth);
                    if (retValue != null)
                        break;
                }
            }
            return retValue;
        }
        #endregion searchRecursiveForConfigDbPathInAllShares

        #region getSubDirs and getDirs

       /// <summary>
       /// Failures come back through cErr, with a null result, instead of an exception. A missing
       /// right adds a no-rights error wrapping the original exception.
       /// </summary>
       private static String[] GetSubDirs(String searchPath, out IConfigDBError cErr)
        {
            cErr = null;
            String[] retStrings = null;
            try
            {
                retStrings = Directory.GetDirectories(searchPath);
            }
            catch (UnauthorizedAccessException ex)
            {
                var cDbErr = new CdbErrorNoRights(null, searchPath);
                var subErr = new CdbErrorFromException(null, ex);
                cDbErr.AddSubError(subErr);
                cErr = cDbErr;
            }
            catch (Exception ex)
            {
                var cDbErr = new CdbErrorFromException(null, ex);
                cErr = cDbErr;
            }
            return retStrings;
        }

        private static String[] GetDirs(String searchPath, out IConfigDBError cErr)
        {
            cErr = null;
            String[] retStrings = null;
            try
            {
                retStrings = Directory.GetDirectories(searchPath, CdbSearcherConsts.Configdb );
            }
            catch (UnauthorizedAccessException ex)
            {
                var cDbErr = new CdbErrorNoRights(null, searchPath);
                var subErr = new CdbErrorFromException(null, ex);
                cDbErr.AddSubError(subErr);
                cErr = cDbErr;
            }
            catch (Exception ex)
            {
                var cDbErr = new CdbErrorFromException(null, ex);
                cErr = cDbErr;
            }
            return retStrings;
        }
        #endregion getSubDirs and getDirs

        #region helper functions for identical method parts
        private static IList<String> CreateSortedShareListFromServer(String serverName)
        {
            IList<String> shares = GetShareListFromServer(serverName);
            // Throws if GetShares returns null.
            if (shares.Count > 0)
            {
                // change the list order to get configdi/windvsw1 before well known valid share
                return CreateShareListSortedInSpecialOrder(shares);
            }
            return null;
        }
        #endregion helper functions for identical method parts
        
        #region Share and ConfigdB existence check
        /// <summary>
        /// Works like CreatePathListSortedInSpecialOrder, but on the share names. It depends on
        /// GetShareListFromServer having lowered them, because Contains is case-sensitive. It
        /// removes the well-known names from the caller's list.
        /// </summary>
        private static IList<String> CreateShareListSortedInSpecialOrder(IList<String> shareListFromServer)
        {
            // change the list order to get configdi/windvsw1 before well known valid share
            string[] configdbPriorityDirnames = { CdbSearcherConsts.Windvsw1, CdbSearcherConsts.Torderel, CdbSearcherConsts.Datevapp};
            IList<string> sortedList = new List<string>();
            var j=0;
            for (var i = 0; i < configdbPriorityDirnames.Length; i++)
            {
                if (shareListFromServer.Contains(configdbPriorityDirnames[i]))
                {
                    sortedList.Insert(j, configdbPriorityDirnames[i] );
                    j++;
                    shareListFromServer.RemoveAt(shareListFromServer.IndexOf(configdbPriorityDirnames[i]));
                }
            }

            // ... and unify all in sl 
            foreach (var i in shareListFromServer) 
            {
                sortedList.Add(i);
            }

            return sortedList;
        }

        private static IList<String> GetShareListFromServer(String serverName)
        {
            IList<String> shareList = new List<String>();
            String[] shares = GetShareListWithNetwork(serverName);
            if (shares != null)
            {
                foreach (string s in shares)
                {
                    // Names are lowered so that "WINDVSW1" matches the lower-case priority names.
                    shareList.Add(s.ToLowerInvariant());
                }
            }
            return shareList;
        }

        internal static String[] GetShareListWithNetworkForTest(String serverName)
        {
            return GetShareListWithNetwork(serverName);
        }

        private static String[] GetShareListWithNetwork(String serverName)
        {
            IDataStorageNetworkInformation networkInformation = DataStorageTypeCatalog.Instance.GetDefinition<IDataStorageNetworkInformationNetwork>();
            
            var shares = networkInformation.GetShares(serverName);
            if (shares.Count > 0)
            {
                var retStrings = new String[shares.Count];
                // convert dictionary to network array
                var j = 0;
                foreach (var share in shares)
                {
                    retStrings[j] = share.Key;
                    j++;
                }
                
                return retStrings;
            }
            //if a central configdb entry to a specific server is not valid any more --> delete connection
            DeleteUnavailableCcs(serverName);

            return null;
        }

        private static void DeleteUnavailableCcs(string serverName)
        {
            using (var configMethodTrace = ConfigLog.StartMethodTracing(null, serverName))
            {
                var rootKey = new ConfigDBIntern().GetRootCurrentUser();
                var configdbstring = rootKey.GetKey(CdbSearcherConsts.CentralConfigDb);
                if (configdbstring.ExistsKey(serverName))
                {
                    using( var taScope = new ConfigTaScopeWrite())
                    {
                        configdbstring.RemoveKey(serverName);
                        ConfigLog.TraceMessage(configMethodTrace, "Gelöschter nicht verfügbarer CentralConfigDBServer: " + serverName);

                        taScope.Complete();
                    }
                }
            }
        }
        #endregion Share and ConfigdB existence check

        #region BuildPath2Search4ConfigDb
        /// <summary>
        /// Null path and empty subPath are skipped. With a null subPath, as all callers pass it
        /// here, the path is returned unchanged.
        /// </summary>
        private static String BuildPath2Search4ConfigDb(String path, String subPath)
        {
            StringBuilder sb = new StringBuilder();
            if (path != null)
            {
                sb.Append(path);
            }
            if (!String.IsNullOrEmpty(subPath))
            {
                sb.Append("\\" + subPath);
            }
            return sb.ToString();
        }
        #endregion BuildPath2Search4ConfigDb
    }
}
