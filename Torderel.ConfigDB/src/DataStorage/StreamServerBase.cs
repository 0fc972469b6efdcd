using System;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Base of a stream server stage (cache, babble blocker, persistent folder, remote proxy).
    /// Pull and push are counted and handed to the stage's own implementation; a horizontal
    /// service call is answered by the stage it is meant for and passed on to the next stage.
    /// </summary>
    internal abstract class StreamServerBase : IStreamServer
    {
        protected StreamServerBase(string additionalCreationContextInfoString)
        {
            AdditionalCreationContextInfoString = additionalCreationContextInfoString;
            QoSCallStatistics = new QoSCallStatistics();
        }

        /// <summary>Text of the creator telling what this stage was created for (diagnostics).</summary>
        public string AdditionalCreationContextInfoString { get; private set; }

        protected QoSCallStatistics QoSCallStatistics { get; private set; }

        public StreamsAndVersionInfos PullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
        {
            QoSCallStatistics.PullRequestTotalCount++;
            StreamsAndVersionInfos result = InternalPullStreams(env, ClientDatabaseVersions);
            if (result != null && result.Streams != null)
            {
                QoSCallStatistics.DownstreamStreamsDeliveredCount += result.Streams.Count;
            }
            return result;
        }

        public StreamsAndVersionInfos PushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            QoSCallStatistics.PushRequestTotalCount++;
            if (Streams2Set != null && Streams2Set.Streams != null)
            {
                QoSCallStatistics.UpstreamStreamsReceivedCount += Streams2Set.Streams.Count;
            }
            return InternalPushStreams(env, Streams2Set);
        }

        protected abstract StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions);

        protected abstract StreamsAndVersionInfos InternalPushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set);

        public abstract bool IsEndpoint();

        /// <summary>The stage behind this one; null for an endpoint.</summary>
        protected abstract IStreamServer GetNextStreamServerStage();

        /// <summary>
        /// Lets this stage answer the call and passes it on to the next stage unless the stage
        /// answered it for good. Returns whether the call went on to the end.
        /// </summary>
        public virtual bool OnHorizontalServiceCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            bool callAlsoBelowMe = HandleServiceCallHere(env, HopDistanceFromCaller, theServiceCall);

            IStreamServer next = GetNextStreamServerStage();
            if (callAlsoBelowMe && next != null)
            {
                return next.OnHorizontalServiceCall(env, HopDistanceFromCaller + 1, theServiceCall);
            }

            return callAlsoBelowMe;
        }

        /// <summary>
        /// Lets this stage answer the call; forwardCall tells whether the call must still go on
        /// beyond this stage (the return value says the same).
        /// </summary>
        protected bool TranslateSeriveCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall, out bool forwardCall)
        {
            forwardCall = HandleServiceCallHere(env, HopDistanceFromCaller, theServiceCall);
            return forwardCall;
        }

        private bool HandleServiceCallHere(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            bool callAlsoBelowMe = true;

            var hopCall = theServiceCall as ScBaseHopBasedCommand;
            if (hopCall != null && hopCall.CallAppliesToThisStreamServer(HopDistanceFromCaller))
            {
                callAlsoBelowMe = false;
                hopCall.Hostname = SystemHelpers.MachineNameCached;
                hopCall.HostDisplayName = string.IsNullOrEmpty(AdditionalCreationContextInfoString)
                    ? hopCall.Hostname
                    : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} ({1})", hopCall.Hostname, AdditionalCreationContextInfoString);
                hopCall.HandledStageTypeName = GetType().Name;
                hopCall.HopIdReached = true;

                var stageInfoCall = theServiceCall as ScGetDatabaseStorageStageInformation;
                if (stageInfoCall != null)
                {
                    stageInfoCall.CallStatistics = QoSCallStatistics;
                    OnServiceCallScGetDatabaseStorageStageInformation(env, stageInfoCall);
                }
                else if (theServiceCall is ScGetHopInstance)
                {
                    ((ScGetHopInstance)theServiceCall).HopInstance = this;
                }
            }
            else if (theServiceCall is ScGetDatabaseStorageInformation)
            {
                callAlsoBelowMe = OnServiceCallScGetDatabaseStorageInformation(env, (ScGetDatabaseStorageInformation)theServiceCall);
            }
            else if (theServiceCall is ScClearDataStorageCaches)
            {
                callAlsoBelowMe = OnServiceCallScClearDataStorageCaches(env, (ScClearDataStorageCaches)theServiceCall);
            }
            else if (theServiceCall is ScSetStreamServerAttribute)
            {
                callAlsoBelowMe = OnServiceCallScSetStreamServerAttribute(env, (ScSetStreamServerAttribute)theServiceCall);
            }

            return callAlsoBelowMe;
        }

        protected virtual bool OnServiceCallScGetDatabaseStorageInformation(EnvironmentAndParameters env, ScGetDatabaseStorageInformation theServiceCallInstance)
        {
            theServiceCallInstance.AddStageInfo(this, AdditionalCreationContextInfoString);
            return true;
        }

        protected virtual bool OnServiceCallScGetDatabaseStorageStageInformation(EnvironmentAndParameters env, ScGetDatabaseStorageStageInformation theServiceCallInstance)
        {
            return false;
        }

        protected virtual bool OnServiceCallScSetStreamServerAttribute(EnvironmentAndParameters env, ScSetStreamServerAttribute theServiceCallInstance)
        {
            return true;
        }

        protected virtual bool OnServiceCallScClearDataStorageCaches(EnvironmentAndParameters env, ScClearDataStorageCaches theServiceCallInstance)
        {
            return true;
        }

        public override string ToString()
        {
            return GetType().Name + " (" + AdditionalCreationContextInfoString + ")";
        }
    }
}
