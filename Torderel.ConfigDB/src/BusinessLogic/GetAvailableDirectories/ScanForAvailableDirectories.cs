using System;
using System.Collections.Generic;
using Torderel.ConfigDB.BusinessLogic.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.GetAvailableDirectories
{
    /// <summary>
    /// Collects available data directories for one component and data category from the local
    /// ConfigDB and from reachable servers, applying range and visibility filters.
    /// </summary>
    internal class ScanForAvailableDirectories
    {
        private readonly IConfigDB _configDB;
        private readonly IServerCache _serverCache;

        private readonly string _componentId;
        private readonly string _dataCategory;

        private readonly AvailableDirectorySearchRange _searchRange;
        private readonly AvailableDirectoryVisibility _visibility;

        internal ScanForAvailableDirectories(IConfigDB configDB, string componentId, string dataCategory, AvailableDirectorySearchRange searchRange, AvailableDirectoryVisibility visibility)
        {
            _configDB = configDB;
            _componentId = componentId;
            _dataCategory = dataCategory;
            _searchRange = searchRange;
            _visibility = visibility;

            _serverCache = ServerCache.Instance;
        }

        internal IConfigAvailableDirectory[] GetAvailableDirectories()
        {
            var names = new string[0];
            if (IncludeNetworkPathes())
            {
                names = _configDB.GetServers(ConfigServerListFilter.csfOnlyNewConfigdb);
            }

            return GetAvailableDirectoriesPrivate(names);
        }


        internal IConfigAvailableDirectory[] GetAvailableDirectories(ConfigServerListFilter serverFilter)
        {
            var names = new string[0];
            if (IncludeNetworkPathes())
            {
                names = _configDB.GetServers(serverFilter);
            }

            return GetAvailableDirectoriesPrivate(names);
        }

        internal IConfigAvailableDirectory[] GetAvailableDirectories(string[] servernames)
        {
            // This overload ignores the search range for network servers; only local scanning
            // still depends on it.
            var names = ServerCollection.FilterOutUndesiredServers(servernames);

            return GetAvailableDirectoriesPrivate(names);
        }

        private IConfigAvailableDirectory[] GetAvailableDirectoriesPrivate(string[] servernames)
        {
            var allDirectories = new List<IConfigAvailableDirectory>();

            if (IncludeLocalPathes())
            {
                // Local directories are added without the uniqueness check applied to server
                // results.
                allDirectories = ScanLocalAvailableDirectories().FindAll(PassedVisibilityCheck);
            }

            if (ServerNamesGiven(servernames))
            {
                foreach (string nextServer in servernames)
                {
                    // Reachability is cached by ServerCache, so repeated scans within the holdback
                    // time do not ping again.
                    if (IsServerReadyForScan(nextServer))
                    {
                        IConfigAvailableDirectory[] availableDirectoriesOnThisServer = GetDataDirectoriesOnThisServer(nextServer);

                        foreach (IConfigAvailableDirectory directory in availableDirectoriesOnThisServer)
                        {
                            // Duplicates are detected by PathDnc compared case-insensitively; the
                            // first occurrence wins, with local entries taking priority.
                            if (PassedUniquenessCheck(directory, allDirectories) && PassedVisibilityCheck(directory))
                            {
                                allDirectories.Add(directory);
                            }
                        }
                    }
                }
            }

            return allDirectories.ToArray();
        }

        private IConfigAvailableDirectory[] GetDataDirectoriesOnThisServer(string serverWithAvailableDirectories)
        {
            var availableDirectoriesOnThisServer = new IConfigAvailableDirectory[0];

            try
            {
                // Any failure in this chain yields an empty result for this server rather than
                // aborting the whole scan.
                IConfigServerDB serverDB = _configDB.GetServerDB(serverWithAvailableDirectories);
                IConfigComponent component = serverDB.GetComponent(_componentId);
                IConfigDataCategory dataCategory = component.GetDataCategory(_dataCategory);
                availableDirectoriesOnThisServer = dataCategory.GetAvailableDirectories();
            }
            catch
            {
                //Do nothing. 
                //Unfortunately we have no udp broadcast or anything similar to check if the servers are generally availble.
                //Therefore we try to retrive the AvailableDirectory information from all servers which are listet in DvpCDB.
                //This try might fail for several reasons - e.g. the network is gone or the server doesn't provide ConfigDB or a GDB has been compromised.
            }

            return availableDirectoriesOnThisServer;
        }

        private static bool ServerNamesGiven(string[] servernames)
        {
            const int NoNameGiven = 0;
            // Throws on a null array; callers here always pass at least an empty array.
            return servernames.Length != NoNameGiven;
        }

        private static bool IsTheSamePath(string pathInList, string pathToCheck)
        {
            var result = string.Compare(pathInList, pathToCheck, StringComparison.OrdinalIgnoreCase);
            return result == 0;
        }

        private bool IsServerReadyForScan(string serverToCheck)
        {
            return _serverCache.Check(serverToCheck);
        }

        private static bool PassedUniquenessCheck(IConfigAvailableDirectory directoryToCheck, List<IConfigAvailableDirectory> allDirectories)
        {
            var allDirsPassed = true;
            foreach (IConfigAvailableDirectory directory in allDirectories)
            {
                if (IsTheSamePath(directoryToCheck.PathDnc, directory.PathDnc))
                {
                    allDirsPassed = false;
                    break;
                }
            }

            return allDirsPassed;
        }

        /// <summary>
        /// Any visibility value other than the two "only" options accepts everything.
        /// </summary>
        private bool PassedVisibilityCheck(IConfigAvailableDirectory pathToCheck)
        {
            var passed = false;
            if (IncludeNonVisibleOnly())
            {
                if (pathToCheck.IsVisible() == false)
                {
                    passed = true;
                }
            }
            else if (IncludeVisibleOnly())
            {
                if (pathToCheck.IsVisible())
                {
                    passed = true;
                }
            }
            else
            {
                passed = true;
            }

            return passed;
        }

        private List<IConfigAvailableDirectory> ScanLocalAvailableDirectories()
        {
            var returnedValue = new List<IConfigAvailableDirectory>();

            // Unlike server lookups this is not guarded, so a local failure propagates to the
            // caller.
            IConfigAvailableDirectory[] localDirectories = _configDB.GetComponent(_componentId).GetDataCategory(_dataCategory).GetAvailableDirectories();
            returnedValue.AddRange(localDirectories);

            return returnedValue;
        }

        private bool IncludeLocalPathes()
        {
            return (_searchRange == AvailableDirectorySearchRange.adsrLocalOnly) || (_searchRange == AvailableDirectorySearchRange.adsrLocalAndNetwork);
        }

        private bool IncludeNetworkPathes()
        {
            return (_searchRange == AvailableDirectorySearchRange.adsrNetworkOnly) || (_searchRange == AvailableDirectorySearchRange.adsrLocalAndNetwork);
        }

        private bool IncludeNonVisibleOnly()
        {
            return (_visibility == AvailableDirectoryVisibility.advNotVisibleOnly);
        }

        private bool IncludeVisibleOnly()
        {
            return (_visibility == AvailableDirectoryVisibility.advVisibleOnly);
        }
    }
}
