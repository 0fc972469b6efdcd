namespace Torderel.ConfigDB.BusinessLogic
{
    using System;

    using Torderel.ConfigDB;
    using Torderel.ConfigDB.ErrorHandling;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.Transaction;

    /// <summary>
    /// The central configuration server is only accessed within this class.
    /// The server is indicated by a special key point in the registry on each computer.
    /// If the local computer has the key, the server stored there will be taken as the central server.
    /// Otherwise the registered server for 'Windows Updates' will be used; if there is none,
    /// all servers are searched for the key. If more than one server has the key, an error will be generated.
    /// A server found this way is stored in the key of the local computer.
    /// </summary>
    internal static class CentralConfigurationServerAccess
    {
        /// <summary>
        /// The same path is used both on the local machine, holding the stored entry, and on each
        /// server, marking it as central.
        /// </summary>
        private const string CentralConfigurationServerKeyPath = "AdditionalInfos\\ConfigDB\\CCS";

        private const string CentralConfigurationServerAutoKeyName = "AutoCCS";

        private const string ShivaDbKeyPath = "Components\\B0000047\\AdditionalInfos\\WsUpdate";
        private const string ShivaDbEntryName = "RemoteDataPath";

        public static string GetCentralConfigurationServer(ConfigDBAccess configDB)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(null))
            {
                // First, Search for the central server among the registered servers for ConfigDB.
                string ccs = ReadCentralConfigurationServer(configDB);
                // A server is stored locally only when it came from the update entry or the
                // search, never when it was already read from the stored entry.
                if (null == ccs)
                {
                    // Second, Read the registered server from ShivaDB.
                    ccs = ReadShivaDBServer(configDB);
                    // The search across all servers runs only when neither the stored entry nor
                    // the update entry gives a server.
                    if (null == ccs)
                    {
                        // Third, Search all computers for the server with the special key point.
                        ccs = SearchForCentralConfigurationServer(configDB);
                    }
                    if (null != ccs)
                    {
                        // Found one. Write it into the special key point of the local computer for performance reasons.
                        WriteCentralConfigurationServerAuto(configDB, ccs);
                    }
                }
                ConfigLog.SetMethodReturnValue(trace, ccs);
                return ccs;
            }
        }

        #region read, write and delete of the special key for the central server

        public static string ReadCentralConfigurationServer(ConfigDBAccess configDB)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(null))
            {
                IConfigKey basis = GetCentralConfigurationServerKey(configDB, "");
                if (basis.ExistsKey(null))
                {
                    // The base key's value names the subkey that holds the server, with AutoCCS as
                    // the default when that value is empty.
                    string auto = string.IsNullOrEmpty(basis.Value) ? CentralConfigurationServerAutoKeyName : basis.Value;
                    if (basis.ExistsKey(auto))
                    {
                        string centralConfigurationServer = basis.GetKey(auto).Value;
                        // An empty stored name counts as not found, so the caller falls back to
                        // the other sources.
                        if (!string.IsNullOrEmpty(centralConfigurationServer))
                        {
                            ConfigLog.SetMethodReturnValue(trace, centralConfigurationServer);
                            return centralConfigurationServer;
                        }
                    }
                }
                ConfigLog.SetMethodReturnValue(trace, "NotFound: return null");
                return null;

            }
        }

        public static void WriteCentralConfigurationServerAuto(ConfigDBAccess configDB, string centralConfigurationServer)
        {
            using (ConfigLog.StartMethodTracing(null, centralConfigurationServer))
            {
                IConfigKey basic = GetCentralConfigurationServerKey(configDB, string.Empty);
                if (!string.IsNullOrEmpty(centralConfigurationServer))
                {
                    // Writing the marker on the server and the local entry inside one write scope
                    // means both are committed together or not at all.
                    using (ConfigTaScopeWrite scopeWrite = new ConfigTaScopeWrite())
                    {
                        IConfigKey ccs = GetCentralConfigurationServerKey(configDB, centralConfigurationServer);
                        // Creates the marker key on the found server when it is missing, so later
                        // searches find it there.
                        if (!ccs.ExistsKey(null))
                        {
                            ccs.Value = string.Empty;
                        }
                        // The base value is pointed at AutoCCS so the read path looks up the
                        // subkey written on the next line.
                        basic.Value = CentralConfigurationServerAutoKeyName;
                        basic.GetKey(CentralConfigurationServerAutoKeyName).Value = centralConfigurationServer;
                        scopeWrite.Commit();
                    }
                }
                else if (basic.ExistsKey(CentralConfigurationServerAutoKeyName))
                {
                    basic.RemoveKey(CentralConfigurationServerAutoKeyName);
                    basic.RemoveKey("");
                }
            }
        }

        #endregion

        #region exists, delete of the special flag for the central server

        public static bool ExistsCentralConfigurationServerFlag(ConfigDBAccess configDB, string serverName)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(null, serverName))
            {
                // An empty name would resolve to the local machine's key, so it is rejected with a
                // length-0 error.
                if (string.IsNullOrEmpty(serverName))
                {
                    CdbErrorDTServername.CdbErrorDTServernameWrongLength error =
                        new CdbErrorDTServername.CdbErrorDTServernameWrongLength(null, serverName, "0");
                    throw new ConfigException(error);
                }

                var configKey = GetCentralConfigurationServerKey(configDB, serverName);

                try
                {
                    // The key exists
                    if (configKey.ExistsKey(null))
                    {
                        ConfigLog.SetMethodReturnValue(trace, true);
                        return true;
                    }
                }
                catch
                {
                }
                ConfigLog.SetMethodReturnValue(trace, false);
                return false;
            }
        }

        /// <summary>
        /// Deletes the central configuration server flag.
        /// </summary>
        /// <param name="configDB">The config database.</param>
        /// <param name="serverName">Name of the server.</param>
        public static void DeleteCentralConfigurationServerFlag(ConfigDBAccess configDB, string serverName)
        {
            using (ConfigLog.StartMethodTracing(null, serverName))
            {
                if (string.IsNullOrEmpty(serverName))
                {
                    CdbErrorDTServername.CdbErrorDTServernameWrongLength error =
                        new CdbErrorDTServername.CdbErrorDTServernameWrongLength(null, serverName, "0");
                    throw new ConfigException(error);
                }
                var configKey = GetCentralConfigurationServerKey(configDB, serverName);

                // The key exists
                if (configKey.ExistsKey(null))
                {
                    configKey.RemoveKey(null);
                }
            }
        }

        #endregion read, write and delete of the special key for the central server

        /// <summary>
        /// Gets the central configuration server key.
        /// </summary>
        /// <param name="configDb">The configuration database.</param>
        /// <param name="machineName">Name of the computer.</param>
        /// <returns></returns>
        private static IConfigKey GetCentralConfigurationServerKey(ConfigDBAccess configDb, string machineName)
        {
            if (string.IsNullOrEmpty(machineName))
            {
                return new ConfigKey(configDb, string.Empty, ConfigKeyLocation.LocalMachine)
                    .GetKey(CentralConfigurationServerKeyPath);
            }
            return new ConfigKey(configDb, machineName, ConfigKeyLocation.CcsMachine)
                .GetKey(CentralConfigurationServerKeyPath);
        }

        private static string ReadShivaDBServer(ConfigDBAccess configDB)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(null))
            {
                string ccs = null;
                IConfigKey probe = new ConfigKey(configDB, string.Empty, ConfigKeyLocation.LocalMachine).GetKey(ShivaDbKeyPath);
                if (probe.ExistsEntry(ShivaDbEntryName))
                {
                    string remoteDataPath = probe.GetEntry(ShivaDbEntryName).Value as string;
                    // Only UNC paths that start with two backslashes and hold more than those two
                    // characters are parsed, and the host part of that path becomes the server.
                    if ((null != remoteDataPath) && (2 < remoteDataPath.Length) && ('\\' == remoteDataPath[0]) && ('\\' == remoteDataPath[1]))
                    {
                        // A UNC string that Uri cannot parse throws UriFormatException out of this
                        // method.
                        Uri uri = new Uri(remoteDataPath);
                        ccs = uri.Host;
                    }
                }
                ConfigLog.SetMethodReturnValue(trace, ccs);
                return ccs;
            }
        }

        private static string SearchForCentralConfigurationServer(ConfigDBAccess configDB)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(null))
            {
                int numberOfCentralServers = 0;
                string centralServer = null;
                string error = null;
                string[] servers = configDB.GetServers(ConfigServerListFilter.AllServers);
                foreach (string server in servers)
                {
                    try
                    {
                        // Failures on single servers are skipped so that one unreachable server
                        // does not stop the search.
                        if (ExistsCentralConfigurationServerFlag(configDB, server))
                        {
                            numberOfCentralServers++;
                            centralServer = server;
                            // The error text lists every marked server, for example "A, B" when
                            // both A and B carry the marker.
                            if (null == error)
                            {
                                error = centralServer;
                            }
                            else
                            {
                                error = error + ", " + server;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Two or more marked servers throw an error; no marker returns null, and exactly
                // one returns that server.
                if (1 < numberOfCentralServers)
                {
                    CdbErrorMisc3.CdbErrorSeveralCentralConfigurationServer cdbError =
                        new CdbErrorMisc3.CdbErrorSeveralCentralConfigurationServer(null, error);
                    throw new ConfigException(cdbError);
                }
                ConfigLog.SetMethodReturnValue(trace, centralServer);
                return centralServer;
            }
        }

    }
}
