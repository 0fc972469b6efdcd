using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDatenpfadId;
using Torderel.ConfigDB.Logging;
using System;
using System.Collections.Concurrent;
using System.Globalization;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal sealed class DataPathMappingTable
    {
        public const string DpIdsKey = @"AdditionalInfos\ConfigDB\DpIds";
        public const string HostEntry = "Host";
        public const string CompIdEntry = "CompId";
        public const string DataCatEntry = "DataCat";
        public const string IndexEntry = "Index";
        private readonly ConfigDBAccess configDB;
        private readonly object lockObj = new object();

        public DataPathMappingTable(ConfigDBAccess configDB)
        {
            this.configDB = configDB;
        }

        /// <summary>
        /// Unknown identifiers are blacklisted and later calls throw the stored exception at once,
        /// unless withBlackList is false.
        /// </summary>
        public IDataPathMapping GetDataPathMapping(string dataPathId, bool withBlackList = true)
        {
            if (withBlackList)
            {
                DataPathMapping.Cache.ThrowExceptionIfInBlackList(dataPathId);
            }

            IDataPathMapping dpm =
                this.SearchIdInDataPathMappings(dataPathId);

            // A miss may come from stale storage, so caches are cleared and the search repeated
            // once before failing.
            if (dpm == null)
            {
                Intern.ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                dpm = this.SearchIdInDataPathMappings(dataPathId);
            }

            if (dpm == null)
            {
                var errorToThrow = new CdbErrorNoAvailDirForDataPathIdFr(this, dataPathId);
                var exceptionToThrow = new ConfigException(errorToThrow);
                ConfigLog.Tracer.Write(ConfigTraceLevel.Warning, ConfigLog.DefaultTraceCategory, exceptionToThrow);
                // The exception is stored before throwing so repeated requests for this identifier
                // skip the database search.
                DataPathMapping.Cache.AddToBlackList(dataPathId, exceptionToThrow);
                throw exceptionToThrow;
            }

            return dpm;
        }

        public IDataPathMapping CheckDataPathMapping(
            string host,
            string compId,
            string dataCategory,
            short index)
        {
            // With no generator, a missing mapping returns null after one refresh retry.
            return this.GetOutOfTable(host, compId, dataCategory, index, tryAgain: true, generate: null);
        }

        public IDataPathMapping GetOrGenerateDataPathMapping(
            IConfigAvailableDirectory availDir,
            CdbInfoFallback fallback)
        {
            string machine = availDir.MachineName;
            string compId = availDir.ComponentId;
            string dataCat = availDir.DataCategory;
            short index = availDir.InternalIndex;

            var existingDpm = this.GetOutOfTable(
                machine,
                compId,
                dataCat,
                index,
                true,
                () =>
                    {
                        // Rechecks inside the lock so two concurrent callers cannot both add the
                        // same mapping.
                        lock (this.lockObj)
                        {
                            // tryAgain is false here to avoid clearing runtime storage again while
                            // holding the lock.
                            var existingMapping = this.GetOutOfTable(machine, compId, dataCat, index, false);
                            if (existingMapping == null)
                            {
                                var dpms = (DataPathMappings)this.configDB.DataPathMappings;
                                return dpms.AddDataPathMapping(availDir, fallback);
                            }
                            return existingMapping;
                        }
                    });
            return existingDpm;
        }

        private IDataPathMapping GetOutOfTable(
            string machineName,
            string componentId,
            string dataCategory,
            short internalIndex,
            bool tryAgain = true,
            Func<IDataPathMapping> generate = null)
        {
            ConfigKey keyDpIds;

            try
            {
                // An empty machine name reads the local machine key; any other name reads that
                // remote machine.
                keyDpIds = string.IsNullOrEmpty(machineName)
                               ? new ConfigKey(this.configDB, string.Empty, ConfigKeyLocation.Machine)
                               : new ConfigKey(this.configDB, machineName, ConfigKeyLocation.MachineRemote);
            }
            catch (ConfigException e)
            {
                // Runs a connectivity check for the failing machine before the original exception
                // is rethrown.
                DataPathMappings.DataPathMappingTableConnectivityCheck(machineName, e);
                throw;
            }
            
            IConfigKey keyMappingsWithConfigKeys = keyDpIds.GetKey(DpIdsKey);

            if (keyMappingsWithConfigKeys.ExistsKey(string.Empty))
            {
                var mappings = keyMappingsWithConfigKeys.GetKeys();

                foreach (var mapping in mappings)
                {
                    // Assumes every child key is a ConfigKey; another type yields null and a
                    // NullReferenceException.
                    var configKey = mapping as ConfigKey;
                    var entries = configKey.GetEntriesCached();
                    // -1 marks that no Index entry was seen; such an entry never matches even if
                    // all other entries match.
                    short iParsed = -1;
                    bool allMatch = true;

                    foreach (var keyValue in entries)
                    {
                        string entryKey = keyValue.Name;
                        string entryValue = keyValue.Value.ToString();

                        if (entryKey.Equals(CompIdEntry, StringComparison.OrdinalIgnoreCase))
                        {
                            allMatch &= entryValue.Equals(componentId, StringComparison.OrdinalIgnoreCase);
                            if (!allMatch)
                            {
                                break;
                            }
                        }

                        if (entryKey.Equals(DataCatEntry, StringComparison.OrdinalIgnoreCase))
                        {
                            allMatch &= entryValue.Equals(dataCategory, StringComparison.OrdinalIgnoreCase);
                            if (!allMatch)
                            {
                                break;
                            }
                        }

                        if (entryKey.Equals(HostEntry, StringComparison.OrdinalIgnoreCase))
                        {
                            allMatch &= entryValue.Equals(machineName, StringComparison.OrdinalIgnoreCase);
                            if (!allMatch)
                            {
                                break;
                            }
                        }

                        if (entryKey.Equals(IndexEntry, StringComparison.OrdinalIgnoreCase))
                        {
                            // A non-numeric or out-of-range Index value throws here and ends the
                            // whole search.
                            iParsed = short.Parse(entryValue, CultureInfo.InvariantCulture);
                            allMatch &= internalIndex == iParsed;
                            if (!allMatch)
                            {
                                break;
                            }
                        }
                    }

                    if (allMatch && iParsed != -1)
                    {
                        // The caller's machine, component and category are returned, with the key
                        // name as identifier.
                        return new DataPathMapping(machineName, componentId, dataCategory, iParsed, mapping.Name);
                    }
                }
            }

            // A miss clears runtime storages and searches once more, passing the generator on so
            // it runs only after the second miss.
            if (tryAgain)
            {
                Intern.ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                return this.GetOutOfTable(machineName, componentId, dataCategory, internalIndex, false, generate);
            }

            return generate?.Invoke();
        }


        private IDataPathMapping SearchIdInDataPathMappings(string dataPathId)
        {
            // The local machine is searched first; the central server is consulted only when the
            // local search finds nothing.
            var dpmListOfLocal = this.configDB.DataPathMappings.GetSingleDataPathMapping(string.Empty, dataPathId);
            if (dpmListOfLocal == null)
            {
                string server = this.configDB.CentralConfigurationServer;
                if (!string.IsNullOrEmpty(server))
                {
                    return this.configDB.DataPathMappings.GetSingleDataPathMapping(server, dataPathId);
                }
            }
            return dpmListOfLocal;
        }
    }
}
