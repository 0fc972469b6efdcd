using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;

using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Destiny and objective of this <see cref="IStreamServer"/> stage is only a cut down to a further chain
    /// of <see cref="IStreamServer"/> calls because of repeating requests that not needed at runtime. This means
    /// to avoid network traffic, CPU usage to speed up client routines.
    /// </summary>
    internal class StreamServerBabbelBlocker : StreamServerBase, IServiceCallTarget
    {
        #region Inner classes
        /// <summary>
        /// Holds the deadline of one network flicker episode; it is created on the first failed
        /// pull and cleared again on the next successful pull or when the cache cannot answer.
        /// </summary>
        private class NetworkFlickerGraceTimeEndHelper
        {
            public NetworkFlickerGraceTimeEndHelper(TimeSpan timespanFromNow)
            {
                // Uses local time, unlike the block stamp, which is UTC; both comparisons stay
                // consistent because each side only compares against its own clock.
                this.NetworkFlickerGraceTimeEnd = DateTime.Now.Add(timespanFromNow);
            }

            private DateTime NetworkFlickerGraceTimeEnd { get; set; }

            public bool IsExpired()
            {
                // Strictly later than the end counts as expired, so a failure arriving exactly at
                // the deadline is still answered from cache.
                if (DateTime.Now > this.NetworkFlickerGraceTimeEnd)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Create and normally initialize instance of <see cref="StreamServerBabbelBlocker"/>
        /// </summary>
        /// <param name="additionalCreationContextInfoString">additional information string for debugging purpose for the creator to keep track of what is created for which object and scope.</param>
        /// <param name="nextStreamServerStage">instance of the next stage that is able to process calls when designated time is elapsed since last call</param>
        /// <param name="deltaTime">Designated time that need to be elapsed since last call before next stage is called.</param>
        public StreamServerBabbelBlocker(string additionalCreationContextInfoString, IStreamServer nextStreamServerStage, TimeSpan deltaTime)
            : base(additionalCreationContextInfoString)
        {
            this.NextStreamServerStage = nextStreamServerStage;
            this.DeltaTime = deltaTime;

            // Starts the stamp one interval in the past, so the very first pull is never blocked
            // by time; it forwards anyway because the cache is still empty.
            this.LastForwardStamp = DateTime.UtcNow - deltaTime;

            // The grace time comes from internal settings in milliseconds and is read once, so a
            // changed setting only applies to instances created afterwards.
            this.NetworkFlickerGraceTimeSpan = TimeSpan.FromMilliseconds(InternalSettingsTyped.GetTypedInternalSettings().GtmBabbelBlockerNetworkFlickerGraceTime);

        }
        #endregion

        #region Properties for Members
        /// <summary>
        /// Instance of next <see cref="IStreamServer"/> stage
        /// </summary>
        public IStreamServer NextStreamServerStage
        { get; private set; }

        /// <summary>
        /// Despite its name this holds the end of the block window, not the time of the last
        /// forward; SetNewTimeStamp stores now plus DeltaTime.
        /// </summary>
        private DateTime LastForwardStamp;
        private readonly TimeSpan DeltaTime;
        private DatabaseInfo CachedServerInfos;
        private NetworkFlickerGraceTimeEndHelper m_NetworkFlickerGraceTimeEnd;


        /// <summary>
        /// Indicates if calculated timespan is elapsed since last forwarding
        /// </summary>
        private bool IsBlockTimeElapsed
        {
            get
            {
                // The block ends once the stored end time lies in the past; with a zero DeltaTime
                // every pull after a forward is forwarded again.
                if (this.LastForwardStamp < DateTime.UtcNow)
                    return true;
                else
                    return false;
            }
        }

        private void SetNewTimeStamp()
        {
            // Example: with DeltaTime of 10 seconds and a forward at 12:00:00 UTC, pulls are
            // answered from cache until 12:00:10 unless the client is out of date.
            LastForwardStamp = DateTime.UtcNow + DeltaTime;
        }


        #region Handle network flicker

        /// <summary>
        /// Timespan for single request that may retried automatically and no error is returned to the client. This is the flicker timespan.
        /// </summary>
        public TimeSpan NetworkFlickerGraceTimeSpan
        { get; private set; }


        #endregion
        #endregion

        #region Methods for InternalPullStreams

        /// <summary>
        /// Forwards the call to the next stage if necessary because designated time is elapsed or cache isn't up to date
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="ClientDatabaseVersions">client got current version</param>
        /// <returns>new <see cref="StreamsAndVersionInfos"/> for data</returns>
        ///<exception cref="CdbErrorFSTFStreamNotInitialized">If client tries to pull a Newly created stream that is served by a <see cref="StreamServerFileStore"/> instance that hasn't any datefile stream stored yet.</exception>
        /// <exception cref="CdbErrorFSTFNoDataFileAvailable">If client tries to pull a Newly created stream and this stream hasn't any datefile stream.</exception>
        protected override StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
        {
            // Order matters: decide on forwarding first, then on success refresh the cache and
            // clear the flicker deadline, and restart the block window in both cases.
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, env))
            {
                StreamsAndVersionInfos pullResult;
                if (ForwardToServerRequired(ClientDatabaseVersions))
                {
                    ConfigLog.TraceMessage(trace, "*Forwarding*");
                    try
                    {
                        pullResult = NextStreamServerStage.PullStreams(env, ClientDatabaseVersions);
                        // The cache only ever holds the last server answer; blocked pulls hand out
                        // exactly this version info so the client can notice it must update.
                        this.CachedServerInfos = pullResult.DatabaseInfo;

                        // A successful forward ends any flicker episode, so the next failure
                        // starts a fresh grace period.
                        m_NetworkFlickerGraceTimeEnd = null;
                    }
                    catch (Exception ex)
                    {
                        // A null result means the cache cannot stand in for the server, so the
                        // original exception is rethrown with its stack trace.
                        pullResult = HandlePullError(ex, ClientDatabaseVersions);

                        if (pullResult == null) 
                            throw;

                        // The event log text is German because it is shown to operators in that
                        // form; only the exception message is appended.
                        if (InternalSettingsTyped.GetTypedInternalSettings().GtmBabbelBlockerNetworkFlickerLogFlickersToEventLog)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("Es wurde ein Fehler beim Netzzugriff erkannt und die Anfrage intern beantwortet.");
                            sb.AppendLine("");
                            sb.AppendLine("Details zum aufgetretenen Fehler");
                            sb.AppendLine(ex.Message);
                            Logging.ConfigEventLog.WriteToWindowsEventLog(
                                Logging.ConfigEventLog.EventContext.ConfigDBClient, Logging.ConfigEventLog.EventType.Warning,
                                sb.ToString());
                        }
                    }

                    // Reached also after a cache answer to a failure, so the next retry against
                    // the server waits a full DeltaTime.
                    this.SetNewTimeStamp();
                }
                else
                {
                    ConfigLog.TraceMessage(trace, "*BabbelBlocked*");
                    // Dont ask server just provide cached version infos to get client notified to update
                    pullResult = new StreamsAndVersionInfos(this.CachedServerInfos);
                }
                return pullResult;
            }
        }

        private StreamsAndVersionInfos HandlePullError(Exception ex, DatabaseInfo ClientDatabaseVersions)
        {
            if (this.m_NetworkFlickerGraceTimeEnd == null)
            {
                // The first failure of an episode only starts the grace clock; the request is
                // still answered from cache.
                this.m_NetworkFlickerGraceTimeEnd = new NetworkFlickerGraceTimeEndHelper(this.NetworkFlickerGraceTimeSpan);
            }
            else
            {
                if (this.m_NetworkFlickerGraceTimeEnd.IsExpired())
                {
                    // The timeout error reports the grace time in milliseconds with invariant
                    // culture, so the text does not depend on the client locale.
                    var sic = new ErrorHandling.CdbErrorTFBaseExtended.CdbErrorTFNetworkFlickerTimeout(this, this.NetworkFlickerGraceTimeSpan.TotalMilliseconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    throw new ConfigException(sic, ex);
                }
            }

            DatabaseInfo requestedInfo = ClientDatabaseVersions;


            bool InvalidCacheResult = false;
            DatabaseInfo cachedInfo = this.CachedServerInfos;
            // If the client is behind the cached server state, echoing its own versions back would
            // hide a needed update, so the cache answer is refused.
            if ((cachedInfo != null) && (!GtmHelpers.ClientStreamsAreUpToDate(this.CachedServerInfos, ClientDatabaseVersions, 5)))
            {
                InvalidCacheResult = true;
            }

            if (!InvalidCacheResult)
            {
                // Newly created streams have no server data yet, so they can never be answered
                // from cache.
                if (!RequestedStreamsAreValidCachedStreams(ClientDatabaseVersions, 5))
                {
                    InvalidCacheResult = true;
                }
            }

            if (InvalidCacheResult)
            {
                // Clears the deadline so the caller's rethrow does not leave a half-open episode
                // behind.
                m_NetworkFlickerGraceTimeEnd = null;
                return null;
            }

            // Echoes the client's own versions, which tells the client its data is current.
            var newResult = new StreamsAndVersionInfos(requestedInfo);

            return newResult;
        }

        /// <summary>
        /// Checks only the first maxStreamInfoValidCounter streams; a newly created stream further
        /// down the list is not seen. A null client info counts as not valid.
        /// </summary>
        private static bool RequestedStreamsAreValidCachedStreams(DatabaseInfo dbInfoClient, int maxStreamInfoValidCounter)
        {
            if (dbInfoClient == null)
            {
                return false;
            }

            // Locks the list so concurrent changes to the client's stream list do not break the
            // enumeration.
            lock (dbInfoClient.StreamInfos)
            {
                // Starting at 1 and breaking when above the limit means exactly
                // maxStreamInfoValidCounter streams are inspected, for example 5 for a limit of 5.
                int validCounter = 1;
                foreach (StreamInfo si in dbInfoClient.StreamInfos)
                {
                    if (si.IsNewlyCreated)
                        return false;

                    validCounter++;
                    if (validCounter > maxStreamInfoValidCounter)
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Compare cache version with client version to check if data at client needs update from server
        /// </summary>
        /// <param name="clientInfo">client <see cref="DatabaseInfo"/></param>
        private bool ForwardToServerRequired(DatabaseInfo clientInfo)
        {
            // If there is any data in cache then check if client is up to date with cache
            if (this.CachedServerInfos != null)
            {
                // Time expired -> forward
                if (this.IsBlockTimeElapsed)
                    return true;

                // Even inside the block window a client that is behind the cache is forwarded, so
                // it gets data and not just version info.
                if (!GtmHelpers.ClientStreamsAreUpToDate(this.CachedServerInfos, clientInfo, 5)) 
                    return true;
            }
            else
            {
                // No cache, so update needed
                return true;
            }

            // Reached only with a filled cache, an unexpired window and an up-to-date client.
            return false;
        }

        #endregion

        #region Methods for InternalPushStreams
        /// <summary>
        /// Forwards data pushed from a client to the next stage and cache new returned version information.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of the DVPCDB</param>
        /// <param name="Streams2Set">stream data pushed from client to the DVPCDB</param>
        /// <returns>resulting database situation</returns>
        protected override StreamsAndVersionInfos InternalPushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            using (ConfigLog.StartMethodTracing(this, env, Streams2Set))
            {
                // Allways Forward SetStreams-Calls
                StreamsAndVersionInfos theResult = NextStreamServerStage.PushStreams(env, Streams2Set);
                // Pushes always go to the server and refresh both the cache and the block window,
                // so a pull right after a push is answered from the new state.
                this.CachedServerInfos = theResult.DatabaseInfo;

                this.SetNewTimeStamp();


                return theResult;
            }
        }
        #endregion

        #region Methods For OnServiceCallScGetDatabaseStorageInformation
        /// <summary>
        /// Adds some own specific info to response
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="theServiceCallInstance">current status of the servicecall</param>
        /// <returns>always <c>true</c>: service call is fully handled and message ready to answer</returns>
        protected override bool OnServiceCallScGetDatabaseStorageInformation(EnvironmentAndParameters env, ScGetDatabaseStorageInformation theServiceCallInstance)
        {
            theServiceCallInstance.AddStageInfo(this, "BubbleBlocker: " + DateTime.Now.ToShortTimeString());
            return true;
        }
        #endregion

        #region Methods for OnServiceCallScClearDataStorageCaches

        /// <summary>
        /// Don't forwards the call to the next stage. Clears its own cached data.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="theServiceCallInstance">current status of the servicecall</param>
        /// <returns>always <c>true</c>: service call is fully handled and message ready to answer</returns>
        protected override bool OnServiceCallScClearDataStorageCaches(EnvironmentAndParameters env, ScClearDataStorageCaches theServiceCallInstance)
        {
            // Moves the window end into the past and empties the cache, so the next pull is always
            // forwarded.
            this.LastForwardStamp = DateTime.UtcNow.AddMinutes(-1);
            this.CachedServerInfos = null;

            theServiceCallInstance.AddResponseInformation(this, string.Format(CultureInfo.InvariantCulture, "BubbleBlocker's ServerCache was cleared successfully."));

            return true;
        }
        #endregion

        #region Methods IStreamServer
        /// <summary>
        /// Returns always <c>false</c> because every stage not a final must return <c>false</c>.
        /// </summary>
        public override bool IsEndpoint()
        {
            return false;
        }

        #endregion

        #region Methods for IServiceCallTarget
        /// <summary>
        /// Empty implementation of <see cref="IServiceCallTarget"/>.
        /// </summary>
        /// <param name="serviceCall">Upwards service call instance</param>
        public void OnServiceCall(IServiceCallBase serviceCall)
        {
        }
        #endregion

        #region Methods for IStreamServerService Stage Handling
        /// <summary>
        /// Provides next stage of lower layer from cache
        /// </summary>
        /// <returns>ref <see cref="IStreamServer"/> instance</returns>
        protected override IStreamServer GetNextStreamServerStage()
        {
            return this.NextStreamServerStage;
        }
        #endregion
    }
}
