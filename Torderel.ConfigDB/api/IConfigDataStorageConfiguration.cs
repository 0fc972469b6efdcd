/*
 * Holds the data storage settings: whether foreign servers go through a remote proxy, the service
 * and CaS context flags, and per-server proxy stage counts and information.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigDataStorageConfiguration
    {
        bool UseRemoteProxyForForeignServers { get; set; }
        bool IsInWindowsServiceContext { get; set; }
        bool IsInCaSContext { get; set; }
        int GetRemoteProxyCount( string serverName );
        /// <summary>
        /// zeroBasedIdx runs from 0 to GetRemoteProxyCount(serverName) minus 1 for the same server;
        /// with a count of 3, the valid indexes are 0, 1 and 2.
        /// </summary>
        IConfigDataStorageStageInformation GetStageInfo( string serverName, int zeroBasedIdx );
    }
}
