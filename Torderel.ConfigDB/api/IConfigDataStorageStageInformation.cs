/*
 * Reports the state of one data storage stage. It gives the stage's index, host, type and database
 * info, its request and stream counters in both directions, cache clears, uptime, and extra
 * name-value details.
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
    public interface IConfigDataStorageStageInformation
    {
        String DatabaseInfo { get; }
        /// <summary>
        /// The counters are int values, so each one tops out at Int32.MaxValue.
        /// </summary>
        int PullRequestTotalCount { get; }
        int PushRequestTotalCount { get; }
        int UpstreamStreamsDeliveredCount { get; }
        int UpstreamStreamsReceivedCount { get; }
        int DownstreamStreamsDeliveredCount { get; }
        int DownstreamStreamsReceivedCount { get; }
        int ClearCacheCount { get; }
        int StageIndex { get; }
        /// <summary>
        /// A DateTime, so it holds a point in time and not a duration.
        /// </summary>
        DateTime Uptime { get; }
        String StageHostname { get; }
        String StageHostDisplayName { get; }
        String StageTypeName { get; }
        Dictionary<string, string> AdditionalStageInformation { get; }
    }
}
