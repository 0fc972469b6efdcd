/*
 * Holds one DataEnvDataPath per component/data-category key, built from a serialized string of the
 * form "duId::dpId;dpId;...". CreateInitialDataEnvDataPaths splits that string and hands each dp
 * id to the preliminary stage, which looks up the mapping and records any failure on the entry.
 * Each entry is then keyed by its MakeDataEnvCompCat result. GetAvailDir later fetches the
 * directory through the same IDataPathAccess, caches it on the entry and turns stored or new
 * errors into thrown ConfigExceptions. CreateDataEnvDataPathsWithException yields an instance with
 * an empty container that only carries the given exception.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Environment rebuilt from a serialized string: holds one entry per resolvable key and
    /// resolves each directory only when it is first requested.
    /// </summary>
    internal class DataEnvDataPaths : IDataEnvDataPaths
    {
        private readonly IDataPathAccess _dataPathAccess;
        private readonly ConcurrentDictionary<DataEnvCompCat, DataEnvDataPath> _container;
        private IDataEnvDataPathPreliminaryStage _dataEnvDataPathPreliminaryStage;

        private ConcurrentDictionary<DataEnvCompCat, DataEnvDataPath> Container
        {
            get { return _container; }
        }

        public DataEnvDataPaths(IDataPathAccess dataPathAccess,
            IDataEnvDataPathPreliminaryStage dataEnvDataPathPreliminaryStage)
        {
            _dataPathAccess = dataPathAccess;
            _container = new ConcurrentDictionary<DataEnvCompCat, DataEnvDataPath>();
            _dataEnvDataPathPreliminaryStage = dataEnvDataPathPreliminaryStage;
        }

        /// <summary>
        /// Access and stage stay null and Initialize is never run, so the container stays empty
        /// unless TryAdd is called, and GetAvailDir throws the no-data-path error for every key.
        /// </summary>
        public DataEnvDataPaths(Exception ex)
        {
            _dataPathAccess = null;
            _container = new ConcurrentDictionary<DataEnvCompCat, DataEnvDataPath>();
            _dataEnvDataPathPreliminaryStage = null;
            Exception = ex;
        }


        /// <summary>
        /// A badly formed string throws InvalidOperationException from LoadFromString; failed
        /// mapping lookups do not throw here but are kept on their entries and surface later in
        /// GetAvailDir.
        /// </summary>
        public static IDataEnvDataPaths CreateInitialDataEnvDataPaths(string serializedDataEnvironment,
            IDataPathAccess dataPathAccess, IDataEnvDataPathPreliminaryStage dataEnvDataPathPreliminaryStage)
        {
            var dataEnvPathCategory = new DataEnvDataPaths(dataPathAccess, dataEnvDataPathPreliminaryStage);
            dataEnvPathCategory.Initialize(serializedDataEnvironment);
            return dataEnvPathCategory;
        }

        public static IDataEnvDataPaths CreateDataEnvDataPathsWithException(Exception ex)
        {
            return new DataEnvDataPaths(ex);
        }


        public Exception Exception
        {
            get;
            private set;
        }

        /// <summary>
        /// Throws ConfigException for unknown keys, stored lookup errors and invalid registrations
        /// instead of returning null.
        /// </summary>
        public IConfigAvailableDirectory GetAvailDir(DataEnvCompCat compCat)
        {
            IConfigAvailableDirectory availDir;

            if (HasKey(compCat))
            {
                var dedp = Container[compCat];

                if (!dedp.HasException)
                {
                    availDir = dedp.AvailDir;

                    // Directory is fetched once per entry and stored back so later calls reuse it.
                    if (!dedp.HasAvailDir && dedp.HasDataPathMapping)
                    {
                        IDataPathMapping datamap = dedp.DataPathMapping;
                        var dpId = datamap.DataPathId;
                        // The id passed here comes from the resolved mapping, not the serialized
                        // id; whether the result is usable is decided only by IsAvailable below.
                        var availableDirectory = _dataPathAccess.GetAvailableDirectoryByDpId(dpId);

                        Container[compCat].AvailDir = availableDirectory;

                        // The unavailable directory stays stored on the entry, but the stored
                        // exception makes every later call for this key throw.
                        if (!availableDirectory.IsAvailable())
                        {
                            var error = CreateNoDataPathDueToInvalidRegistration(dpId, availableDirectory);

                            dedp.Exception = new ConfigException(error);
                            throw dedp.Exception;
                        }
                        availDir = dedp.AvailDir;
                    }
                }
                else
                {
                    // Rethrows the same stored exception instance on every call, whether it came
                    // from the preliminary stage or from an earlier invalid-registration result.
                    throw dedp.Exception;
                }
            }
            else
            {
                // Fehlerfall
                var error = CreateNoDataPathForComponentDataCategory(compCat);

                // The key was never added, for example because no serialized id resolved to this
                // component and data category.
                throw new ConfigException(error);
            }

            return availDir;
        }

        /// <summary>
        /// Unlike GetAvailDir, this returns null for unknown keys, never throws and never triggers
        /// the directory lookup.
        /// </summary>
        public IDataEnvDataPath GetDataEnvDataPath(DataEnvCompCat compCat)
        {
            IDataEnvDataPath dataEnvDataPath = null;

            if (HasKey(compCat))
               dataEnvDataPath = Container[compCat];

            return dataEnvDataPath;
        }


        public bool HasKey(DataEnvCompCat compCat)
        {
            return Container.ContainsKey(compCat);
        }

        /// <summary>
        /// ConcurrentDictionary.Keys returns a snapshot, and it includes keys whose entries hold an
        /// exception.
        /// </summary>
        public IEnumerable<DataEnvCompCat> GetAllKeys()
        {
            return Container.Keys;
        }

        /// <summary>
        /// Combines the directory's component, category, internal index and machine name with the
        /// current user domain, machine name and command line.
        /// </summary>
        private CdbErrorNoDataPathDueToInvalidRegistration CreateNoDataPathDueToInvalidRegistration(string dpId,
                                                                                                    IConfigAvailableDirectory availDir)
        {
            var error = new CdbErrorNoDataPathDueToInvalidRegistration(
                this,
                dpId,
                availDir.ComponentId,
                availDir.DataCategory,
                availDir.InternalIndex.ToString(),
                availDir.MachineName,
                Environment.UserDomainName,
                SystemHelpers.MachineNameCached,
                Environment.CommandLine);

            return error;
        }

        private CdbErrorNoDataPathForComponentDataCategory CreateNoDataPathForComponentDataCategory(
            DataEnvCompCat compCat)
        {
            var error = new CdbErrorNoDataPathForComponentDataCategory(
                this,
                compCat.ComponentId,
                compCat.DataCategoryName,
                Environment.UserDomainName,
                SystemHelpers.MachineNameCached,
                Environment.CommandLine);

            return error;
        }


        /// <summary>
        /// Parses and resolves all ids eagerly; only the directory lookup is deferred to
        /// GetAvailDir.
        /// </summary>
        private void Initialize(string serializedDataEnvironment)
        {
            string[] dpIdsInContainer = LoadFromString(serializedDataEnvironment);
            ExpandDpIds(dpIdsInContainer);
        }

        private string[] LoadFromString(string serializedDataEnvironment)
        {
            var deStringSpliter = new[] { "::" };

            // Example: "A:DU1::p1;p2;" gives "A:DU1" and "p1;p2;"; "a::b::c" gives three parts and
            // is rejected. The id part at index 0 is not used here.
            string[] duPart = serializedDataEnvironment.Split(deStringSpliter, StringSplitOptions.None);

            // Exactly one "::" is required; "id::" with no ids is valid and gives an empty
            // container.
            if (duPart.Length != 2)
            {
                // A null string fails earlier, at Split, with NullReferenceException instead of
                // this exception.
                throw new InvalidOperationException("Der DU-String ist falsch! " + serializedDataEnvironment);
            }

            var duIdSpliter = new[] { ";" };
            // Empty entries are removed, so the trailing ";" and doubled separators are ignored.
            var dpIds = duPart[1].Split(duIdSpliter, StringSplitOptions.RemoveEmptyEntries);
            
            return dpIds;
        }

        private void ExpandDpIds(string[] allDpIds)
        {
            foreach (var onlyDpId in allDpIds)
            {
                // Create catches lookup failures and returns an entry carrying the exception, so
                // one bad id does not stop the loop.
                var dedp = _dataEnvDataPathPreliminaryStage.Create(_dataPathAccess, onlyDpId);

                DataEnvCompCat decdc = dedp.MakeDataEnvCompCat();
                // Duplicate keys keep the first entry; later ids mapping to the same
                // component/category are dropped.
                TryAdd(decdc, dedp);
            }
        }

        /// <summary>
        /// TryAdd is public, so entries can also be added after initialization; for an existing key
        /// it leaves the first entry in place.
        /// </summary>
        public void TryAdd(DataEnvCompCat decdc, DataEnvDataPath dedpEx)
        {
            Container.TryAdd(decdc, dedpEx);
        }
    }
}
