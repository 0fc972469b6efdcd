using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;
using Torderel.Network;
using static System.String;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Caches server names across calls in one list. Every collecting method appends to it, so
    /// results from earlier filters stay until ClearCache empties it.
    /// </summary>
    internal class ServerCollection : IConfigCacheControl
    {
        protected static class SeCoConsts
        {
            public const string CentralConfigDBKey = "CentralConfigDB";
        }

        /// <summary>
        /// Shared accumulator for all Get*Servers methods. Most of them skip a name that is already
        /// present, ignoring case, but GetWholeNetworkServers adds names without that check.
        /// </summary>
        private readonly List<string> serverList = new List<string>();

        private ConfigDBBase context;
        /// <summary>
        /// Filters the given server names.
        /// </summary>
        /// <param name="allServersRaw">The servers.</param>
        /// <returns></returns>
        public static string[] FilterOutUndesiredServers(string[] allServersRaw)
        {
            // The DNS cache is built from the full raw list first, so RebuildServerList can
            // resolve every name against one snapshot.
            var dnsCache = DnsCacheLogic.DnsCacheFactory.GetDnsCache(allServersRaw);

            var result = ServerFilter.RebuildServerList(allServersRaw, dnsCache);

            return result.ToArray();
        }

        /// <summary>
        /// Gets the name of all desired servers.
        /// </summary>
        /// <returns></returns>
        public string[] GetServers(ConfigServerListFilter filter, bool continueOnError)
        {
            // The raw list may hold entries left over from earlier calls, because serverList is
            // never cleared here.
            var serverNames = GetServersRaw(filter, continueOnError);

            return FilterOutUndesiredServers(serverNames);
        }

        /// <summary>
        /// Gets the name of all servers.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        /// <returns></returns>
        private string[] GetServersRaw(ConfigServerListFilter filter, bool continueOnError)
        {
            using (var trace = ConfigLog.StartMethodTracing(this, filter, continueOnError))
            {
                // The default filter merges four sources in a fixed order. Configured servers come
                // first, so they keep their spelling when a later source repeats a name in another
                // case.
                switch (filter)
                {
                    case ConfigServerListFilter.ServerFilterDefault:
                        GetConfiguredServers(continueOnError);
                        GetInstallDataServers(continueOnError);
                        GetSelectedDataServers(continueOnError);
                        GetProgrammServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterConfigDbServers:
                        GetConfiguredServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterInstallDataServers:
                        GetInstallDataServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterMappedServers:
                        GetMappedServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterRuntimeServers:
                        GetProgrammServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterSelectedDataServers:
                        GetSelectedDataServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterWholeNetwork:
                        GetWholeNetworkServers(continueOnError);
                        break;
                    case ConfigServerListFilter.ServerFilterCCSDataServers:
                        GetCcsDataServers(continueOnError);
                        break;
                    // SQL servers are collected into a separate list and returned straight away.
                    // They never touch serverList, so they are neither cached nor deduplicated.
                    case ConfigServerListFilter.ServerFilterSqlServers:
                        var sqlServerList = GetSqlServers(continueOnError);
                        ConfigLog.SetMethodReturnValue(trace, sqlServerList);
                        return sqlServerList.ToArray();
                }

                // A filter value that matches no case falls through and returns whatever
                // serverList already holds.
                ConfigLog.SetMethodReturnValue(trace, serverList);
                return serverList.ToArray();
            }
         }

        /// <summary>
        /// Gets the servers in context of the installation hierarchie
        /// </summary>
        private void GetInstallDataServers(bool continueOnError)
        {
            var iwdServers = new InstallDataServersWalker();
            var walker = new ConfigDBWalker(iwdServers, continueOnError);
            walker.Walk(serverList);
        }

        /// <summary>
        /// Gets the mapped servers.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> [continue on error].</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "continueOnError")]
        private void GetMappedServers(bool continueOnError)
        {
            // The continueOnError flag is not used here, so a failure from the network layer
            // propagates to the caller.
            var network = NetworkFactory.CreateNetworkInstance();
            var mappedPaths = network.GetNetDrives(true);
            for (var i = 0;i < mappedPaths.Length;++i)
            {
                if (!ContainsValue(mappedPaths[i].ServerName))
                {
                    serverList.Add(mappedPaths[i].ServerName);
                }
            }
        }

        /// <summary>
        /// Gets the programm servers.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        /// <returns></returns>
        private void GetProgrammServers(bool continueOnError)
        {
            var pwd = new ProgramServersWalker();
            var pwdWalker = new ConfigDBWalker(pwd, continueOnError);
            pwdWalker.Walk(serverList);
        }

        /// <summary>
        /// Gets the selected data servers.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        private void GetSelectedDataServers(bool continueOnError)
        {
            var sdsw = new SelectedDataServersWalker();
            var walker = new ConfigDBWalker(sdsw, continueOnError);
            walker.Walk(serverList);
        }

        /// <summary>
        /// Gets all server in the domains.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "continueOnError")]
        private void GetWholeNetworkServers(bool continueOnError)
        {
            //server via network liste abfragen
            var network = NetworkFactory.CreateNetworkInstance();
            // Names are added without ContainsValue, so a host that is already listed or reported
            // twice appears more than once.
            var allKnownServers = network.GetServers(true);
            for (var i = 0;i < allKnownServers.Length;++i)
            {
                serverList.Add(allKnownServers[i].ServerName);
            }
        }

        /// <summary>
        /// Gets the configured servers.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "continueOnError")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void GetConfiguredServers(bool continueOnError)
        {
            // The read scope is completed even when the lookup fails, because the exception is
            // swallowed inside the scope.
            using (var scope = new ConfigTaScopeRead(this))
            {
                try
                {
                    // An empty path with SystemWideSettings addresses the root. Each child name
                    // under the CentralConfigDB key is taken as a server name.
                    IConfigKey basis = new ConfigKey(context, "", ConfigKeyLocation.SystemWideSettings);
                    var childKey = basis.GetKey(SeCoConsts.CentralConfigDBKey);
                    var childKeys = childKey.GetKeys();
                    for (var i = 0;i < childKeys.Length;++i)
                    {
                        if (!ContainsValue(childKeys[i].Name))
                        {
                            serverList.Add(childKeys[i].Name);
                        }
                    }
                }
                catch (Exception)
                { } // eat exception

                scope.Complete();
            }
        }

        /// <summary>
        /// Gets the CCS data servers.
        /// </summary>
        /// <param name="continueOnError">if set to <c>true</c> ignores errors and incomplete data structures which may lead to incomplete result. <c>False</c> raises exceptions.</param>
        private void GetCcsDataServers(bool continueOnError)
        {
            var ccs = ConfigDBFactory.CreateConfigDBInstance().CentralConfigurationServer;
            var ccsdsw = new CcsDataServersWalker(ccs);
            var walker = new ConfigDBWalker(ccsdsw, continueOnError);
            walker.Walk(serverList);
        }

        private static List<string> GetSqlServers(bool continueOnError)
        {
            var result = new List<string>();
            var cmc = ConfigDBFactory.CreateConfigDBInstance().GetCentralConfiguration();
            // With no central configuration present, the result is an empty list.
            if (cmc.IsPresent)
            {
                var list = cmc.Inventory.GetMachines(ConfigInventoryMachineRole.MachineRoleSqllocalDB);
                foreach (var sqld in list)
                {
                    result.Add(sqld.MachineName);
                }
            }
            return result;
        }

        /// <summary>
        /// Determines whether [contains value] [the specified value].
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if [contains value] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        private bool ContainsValue(string value)
        {
            // Linear scan, so adding n names costs O(n²). This is acceptable only for small server
            // lists.
            for (var i = 0;i < this.serverList.Count;++i)
            {
                if (String.Compare(this.serverList[i], value, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            this.serverList.Clear();
        }
    }
}
