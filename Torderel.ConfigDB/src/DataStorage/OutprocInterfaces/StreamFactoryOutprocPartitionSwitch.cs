using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.ErrorHandling.CdbErrorCaSServerError;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.GarbageCollection;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Logging.AccessControl;
using Torderel.ConfigDB.PerformanceCounter;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Intern;
using System.Collections.Concurrent;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces {
    /// <summary>
    /// OutprocInterfaces und ServiceCalls
    /// </summary>
    internal class StreamFactoryOutprocPartitionSwitch : IStreamServerOutproc, ISupportGarbageCollector, IServiceCallTarget {
        static readonly object m_staticStreamFactoryOutprocLock = new object();

        static volatile StreamFactoryOutprocPartitionSwitch m_staticStreamFactoryOutproc;

        DateTime m_dateTimeRefreshPartitionList;

        /// <summary>
        /// Qos call statistics counter instances
        /// </summary>
        private QoSCallStatistics QoSCallStatistics { get; set; }

        /// <summary>
        /// Lazy singleton with double-checked locking. The field is volatile, so other threads
        /// never see a partly constructed instance. The constructor runs at most once for this
        /// property.
        /// </summary>
        public static StreamFactoryOutprocPartitionSwitch Instance {
            get {
                if (m_staticStreamFactoryOutproc == null) {
                    lock (m_staticStreamFactoryOutprocLock) {
                        if (m_staticStreamFactoryOutproc == null) {
                            m_staticStreamFactoryOutproc = new StreamFactoryOutprocPartitionSwitch();
                        }
                    }
                }
                return m_staticStreamFactoryOutproc;
            }
        }

        /// <summary>
        /// Diagnostics string for partitions: describes the host
        /// </summary>
        string m_AdditionalCreationContextInfoString = "StreamFactoryOutprocPartitionSwitch";

        /// <summary>
        /// Diagnostics string for partitions: describes the directory, where the monolith or partition could be found
        /// </summary>
        string DatabaseInfoDirectory = "StreamFactoryOutprocPartitionSwitch";

        /// <summary>
        /// Identifier, Die StreamFactoryOutprocs
        /// </summary>
        private readonly ConcurrentDictionary<IConfigPartitionConfiguration, StreamFactoryOutprcPartitionSpecific> m_PartitionSpecificOutprocFactories = new ConcurrentDictionary<IConfigPartitionConfiguration, StreamFactoryOutprcPartitionSpecific>();

        /// <summary>
        /// Construction order matters. The configuration must exist before the partition list is
        /// built, and the statistics object is assigned only after the instance has been registered
        /// with the subscriber list and the garbage collector.
        /// </summary>
        private StreamFactoryOutprocPartitionSwitch () {
            ConfigServerConfiguration = new ConfigServerConfiguration();
            UpdatePartitionListSafe();
            ServiceCallSubscriberList.GetOneAndOnlySubscriberList().AddServiceCallSubscriber(this);
            TimeTriggeredGarbageCollector.Instance.Register(this);
            QoSCallStatistics = new DsServiceCalls.QoSCallStatistics();
        }

        /// <summary>
        /// Creates a separate instance outside the singleton. Note that it still registers itself
        /// with the global subscriber list and the garbage collector.
        /// </summary>
        internal static StreamFactoryOutprocPartitionSwitch CreateStreamFactoryOutprocPartitionSwitchForTest()
        {
            return new StreamFactoryOutprocPartitionSwitch();
        }

        public int CaughtServerExceptionsTotalCount { get; private set; }

        #region ISupportGarbageCollector Members

        //
        // IMPORTANT: this method is called concurrently while the other methods are running. Be careful what you do here!
        // 
        public void CollectGarbage () {
            // This method runs concurrently with request handling. The list is rebuilt only after
            // the interval set by the last rebuild has passed, so most collector ticks do nothing.
            if ( DateTime.Now > m_dateTimeRefreshPartitionList) {
                // The cached partition configuration is cleared first. Otherwise
                // GetOrBuildPartitionConfigurations would return the old list instead of reading
                // it again.
                ConfigServerConfiguration.ClearPartitionConfiguration();
                UpdatePartitionListSafe();
            }
        }

        private void UpdatePartitionListSafe () {
            // The configurations are fetched outside the lock, so the slower build does not block
            // other threads. Only the swap of the factory map happens under the lock.
            IConfigPartitionConfiguration[] currPartitionConfigurations = ConfigServerConfiguration.GetOrBuildPartitionConfigurations();
            lock ( this ) {
                // Every partition factory is created anew and stored in place. Partitions that are
                // no longer configured are removed afterwards, so a concurrent lookup does not see
                // an empty map.
                var currentPartitions = new HashSet<IConfigPartitionConfiguration>(currPartitionConfigurations);

                foreach ( IConfigPartitionConfiguration aPartition in currPartitionConfigurations ) {
                    StreamFactoryOutprcPartitionSpecific aOutproc =  new StreamFactoryOutprcPartitionSpecific( (ConfigPartitionConfiguration) aPartition );
                    m_PartitionSpecificOutprocFactories[aPartition] = aOutproc;
                }

                foreach ( IConfigPartitionConfiguration oldPartition in m_PartitionSpecificOutprocFactories.Keys ) {
                    if ( !currentPartitions.Contains(oldPartition) ) {
                        StreamFactoryOutprcPartitionSpecific removed;
                        m_PartitionSpecificOutprocFactories.TryRemove(oldPartition, out removed);
                    }
                }

                int CollectorTime = InternalSettingsTyped.GetTypedInternalSettings().GcCollectorTimeIntervalForPartitionConfigurations;
                // Sets the next refresh time. For example, an interval of 300000 ms means the next
                // collector tick after now + 5 minutes rebuilds the list.
                m_dateTimeRefreshPartitionList = DateTime.Now.AddMilliseconds(CollectorTime); 
            }
        }

        #endregion

        public ConfigServerConfiguration ConfigServerConfiguration { get; private set; }

        protected StreamFactoryBase GetStreamFactoryOutprocForCurrentClientUser () {
            string sid = ExtractSidFromRequest();
            StreamFactoryOutprcPartitionSpecific aOutprocFactory = GetOutprocFactoryForPartition(sid, false);

            return aOutprocFactory;
        }

        /// <summary>
        /// Picks the partition by the client identity and access kind (read or write). An unknown
        /// user causes a ConfigException whose text lists the known partitions and the
        /// access-control log.
        /// </summary>
        StreamFactoryOutprcPartitionSpecific GetOutprocFactoryForPartition (string clientInteractiveUserIdentity, bool writeAccess) {
            using ( IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this) ) {
                ConfigLog.TraceParam(trace, "Try to find partition for user", clientInteractiveUserIdentity);
                IConfigPartitionConfiguration partition2LoadFor;
                try {
                    partition2LoadFor = writeAccess ? ConfigServerConfiguration.GetPartitionForUserWriteAccess(clientInteractiveUserIdentity)
                                                    : ConfigServerConfiguration.GetPartitionForUserReadAccess(clientInteractiveUserIdentity);
                    if( partition2LoadFor == null ) {
                        var error = new CdbErrorUserUnknown(this, ConvertSidFactory.GetInstance().FormatSid(clientInteractiveUserIdentity),
                            SystemHelpers.MachineNameCached, ConfigPartitionConfigurations.PartitionListToString.OutputToString(m_PartitionSpecificOutprocFactories.Keys),
                            writeAccess ? "Write" : "Read",
                            Environment.NewLine + AccessControlLogging.Get() + Environment.NewLine + CollectErrorAccount.GetAll());
                        throw new ConfigException(error);
                    }
                } finally {
                    // The access-control log is cleared whether or not the lookup succeeds. On
                    // failure it is cleared after its text has been copied into the error, so each
                    // request starts with an empty log.
                    AccessControlLogging.Clear();
                }

                StreamFactoryOutprcPartitionSpecific ret = GetStreamFactoryOutprocPartitionSpecific(partition2LoadFor, clientInteractiveUserIdentity);
                ConfigLog.SetMethodReturnValue(trace, ret);
                return ret;
            }
        }

        private StreamFactoryOutprcPartitionSpecific GetStreamFactoryOutprocPartitionSpecific(IConfigPartitionConfiguration partition2LoadFor, string userInfoOnError)
        {
            StreamFactoryOutprcPartitionSpecific outproc;

            // The partition chosen by the configuration must also be present in the factory map.
            // If the map was rebuilt in the meantime and the entry is missing, the request fails
            // with a ConfigException.
            if(!m_PartitionSpecificOutprocFactories.TryGetValue(partition2LoadFor, out outproc))
            {
                var error = new CdbErrorDataPartitionNotLoaded(this, 
                    ConvertSidFactory.GetInstance().FormatSid(userInfoOnError),
                    SystemHelpers.MachineNameCached, 
                    ConfigPartitionConfigurations.PartitionListToString.OutputToString(m_PartitionSpecificOutprocFactories.Keys));
                throw new ConfigException(error);
            }

            return outproc;
        }

        #region IStreamServerOutproc Members

        //
        // PullStreams ist das was man von normalen Stream Servern erwartet
        // 

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public RemoteStreamDataResponse PullStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc, string databaseInfoAsString) {
            using ( ConfigPerfCounterScope perfScope = new ConfigPerfCounterScope(RttConfigDBComponent.RttCdbClientModule.OcDsPullStreams, "StreamFactoryOutprocPartitionSwitch.PullStreams:" + databaseDescriptorAsString) ) {
                perfScope.SetTraceMessage("StreamFactoryOutprocPartitionSwitch.PullStreams:" + databaseDescriptorAsString);
                try {
                    DatabaseDescriptor targetDb = DatabaseDescriptor.CreateFromSerializedOutprocString(databaseDescriptorAsString);
                    EnvironmentAndParameters env = EnvironmentAndParameters.CreateFromSerializedOutprocDictionary(envAndParamsOutproc);
                    DatabaseInfo dbInfoClient = DatabaseInfo.CreateFromRemoteString(databaseInfoAsString);
                    QoSCallStatistics.PullRequestTotalCount++;

                    StreamsAndVersionInfos streamsAndVersions = TypedPullStreams(env, targetDb, dbInfoClient, false);
                    // The same delivered count is added to both the downstream and the upstream
                    // counters on a pull.
                    QoSCallStatistics.DownstreamStreamsDeliveredCount += streamsAndVersions.Streams.Count;
                    QoSCallStatistics.UpstreamStreamsReceivedCount += streamsAndVersions.Streams.Count;

                    StreamsAndVersionInfosOutproc streamsAndVersionsOutproc = streamsAndVersions.ToStreamsAndVersionInfosOutproc();

                    perfScope.Done();
                    return new RemoteStreamDataResponse(streamsAndVersionsOutproc);

                } catch(Exception ex) {
                    CaughtServerExceptionsTotalCount++;
                    perfScope.Error(ex);

                    // When the setting is on, the exception is rethrown to the transport.
                    // Otherwise the client gets an error response containing the framework id and
                    // the full exception text.
                    if(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceHideExceptionsFromClient) {
                        throw;
                    }
                    perfScope.Done();
                    // Example: an IFrameworkException with Id 42 produces "#42 " followed by
                    // ex.ToString(). Any other exception produces only ex.ToString().
                    return new RemoteStreamDataResponse(ExId(ex) + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Refuses requests for local data when this machine is not configured as a ConfigDB
        /// server. For central configuration requests, the error shows the name wrapped as "$$CCS
        /// (name)".
        /// </summary>
        private void ThrowIfNoServerConfigDBServer(DatabaseDescriptor targetDb)
        {
            // check if we are allowed to access the requested data (locally accessed!)
            if (StreamFactoryBase.IsOwnMachine(targetDb) && !ConfigServerConfiguration.IsConfigDBServer )
            {
                string name = targetDb.Name;
                if (targetDb.IsCdbCentralConfiguration)
                    name = "$$CCS (" + name + ")";

                var descErr = new CdbErrorNoServerDB(null, name);
                throw new ConfigException(descErr);
            }
        }

        /// <summary>
        /// Tries the hidden central configuration first and falls back to the caller's partition.
        /// The FVT location that is returned is the virtual path of whichever store served the
        /// request.
        /// </summary>
        public StreamsAndVersionInfos TypedPullStreams(EnvironmentAndParameters env, DatabaseDescriptor targetDb, DatabaseInfo dbInfoClient, bool callComesFromInprocOutprocShortCut) {
            using ( IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this) )
            {
                ConfigLog.TraceParam(trace, "TargetDatabase", targetDb);

                ThrowIfNoServerConfigDBServer(targetDb);

                // BEGIN AUDIT - Ressourcenaffine Methoden!
                OutputDebugStr.OutputVarArg("AUD:", "#PullStream: {0}", string.Join(",", dbInfoClient.StreamInfos));
                // END AUDIT - Trace hinzufuegen wenn man die ressourcenaffine Methoden abfragt/auditiert

                // Determine the Sid of the requesting user
                string sid = ExtractSidFromRequest();
                if ( InternalSettingsTyped.GetTypedInternalSettings().TracingActive ) {
                    ConfigLog.TraceParam(trace, "ClientSid", ConvertSidFactory.GetInstance().FormatSid(sid));
                }

                IStreamServer aStreamServer = GetStreamServerForCentralConfiguration(env, targetDb, sid, false, callComesFromInprocOutprocShortCut);

                StreamFactoryOutprcPartitionSpecific partitionspecificOutproc = null;
                if (aStreamServer == null) {
                    partitionspecificOutproc = GetOutprocFactoryForPartition(sid, false);
                    aStreamServer = partitionspecificOutproc.GetOrCreateStreamServer(env, targetDb);
                }

                StreamsAndVersionInfos streamsAndVersions = aStreamServer.PullStreams(env, dbInfoClient);
                DatabaseInfo dbInfoServer = streamsAndVersions.DatabaseInfo;

                OutputDebugStr.OutputVarArg("HKDB_SERVER:", "--> PullStreams für FVTDatabaseLocation");
                // A null partition factory means the hidden central configuration served the
                // request, so its virtual path is reported.
                if (partitionspecificOutproc == null)
                {
                    // Ist das das Hidden Centralconfiguration (VC)
                    string hiddenCentralConfigurationPathWithoutSeq = ConfigServerConfiguration.HiddenCentralConfiguration.VirtualPath;
                    dbInfoServer.FvtDatabaseLocation = hiddenCentralConfigurationPathWithoutSeq;
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath CCS: " + hiddenCentralConfigurationPathWithoutSeq);
                }
                else
                {
                    // Ist das ein normales Partition
                    ConfigPartitionConfiguration partition = partitionspecificOutproc.CorrespondingServerPartition;

                    string pathWithoutSeq;
                    // A partition holds both the central configuration and the ConfigDB data, so
                    // the path depends on which one the descriptor targets.
                    if (targetDb.IsCdbCentralConfiguration)
                    {
                        pathWithoutSeq = partition.VirtualPathCentralConfiguration;
                        OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath CCS: " + pathWithoutSeq);
                    }
                    else
                    {
                        pathWithoutSeq = partition.VirtualPathConfigDB;
                        OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath ConfigDBServer: " + pathWithoutSeq);
                    }
                    dbInfoServer.FvtDatabaseLocation = pathWithoutSeq;
                }
                OutputDebugStr.OutputVarArg("HKDB_SERVER:", "<-- Ende PullStreams für FVTDatabaseLocation");

                return streamsAndVersions;
            }
        }

        /// <summary>
        /// Returns null when the request is not for central configuration, or when no hidden
        /// central configuration exists. In that case the caller routes to the user's partition.
        /// Denied access throws instead of returning null.
        /// </summary>
        IStreamServer GetStreamServerForCentralConfiguration (EnvironmentAndParameters env, DatabaseDescriptor targetDb, string clientSid , bool writeAccessDesired, bool callComesFromInprocOutprocShortCut) {
            using( IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this) ) {
                ConfigLog.TraceParam(trace, "TargetDBDescriptor is CCS?", targetDb.IsCdbCentralConfiguration);

                // possible no partition may exist anymore
                IStreamServer aStreamServer = null;

                // check if target is a CCS request
                if( targetDb.IsCdbCentralConfiguration ) {
                    // there is only one CCS available
                    ConfigHiddenCentralConfigurationPartition hiddenCCS = ConfigServerConfiguration.HiddenCentralConfiguration;
                    if( hiddenCCS != null ) {
                        try {
                            ConfigLog.TraceParam(trace, "DesiredAccess", writeAccessDesired ? "WRITE" : "READ");
                            // A read that arrives through the inproc/outproc shortcut is granted
                            // without asking the hidden central configuration. Writes are always
                            // checked against the client SID.
                            bool got = callComesFromInprocOutprocShortCut && (!writeAccessDesired);
                            if( !got ) {
                                got = hiddenCCS.GetAccessGranted(clientSid, writeAccessDesired);
                            }
                            if(!got) {
                                string desiredAccess = writeAccessDesired ? "Schreiben" : "Lesen";
                                string clientInfo = ConvertSidFactory.GetInstance().FormatSid(clientSid);

                                var error = new CdbErrorUserUnknownForCcAccess(
                                    this, clientInfo, SystemHelpers.MachineNameCached, ConfigServerConfiguration.HiddenCentralConfiguration.PathLocalView, desiredAccess,
                                    Environment.NewLine + AccessControlLogging.Get() + Environment.NewLine + CollectErrorAccount.GetAll());
                                throw new ConfigException(error);
                            }
                            ConfigLog.SetMethodReturnValue(trace, "Desired Access granted");
                        } finally {
                            // On the shortcut path the access-control log is not cleared here. The
                            // shortcut caller still owns that log and may read it afterwards.
                            if(!callComesFromInprocOutprocShortCut) {
                                AccessControlLogging.Clear();
                            }
                        }

                        // Return CCS StreamServer for that SID
                        aStreamServer = hiddenCCS.GetStreamServer();
                    }
                }

                // no cs configuration
                return aStreamServer;
            }
        }

        /// <summary>
        /// Returns an empty string when no client information service is registered. The partition
        /// lookup then runs with that empty identity.
        /// </summary>
        static string ExtractSidFromRequest () {
            string clInfo = string.Empty;

            IClientInformationService temp = ConfigDBFactory.GetTheWorkItem().Services.Get<IClientInformationService>();
            if (temp != null) {
                clInfo = temp.InteractiveWindowsUserSid;
            }

            return clInfo;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public RemoteStreamDataResponse PushStreams(string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc,
                                    StreamsAndVersionInfosOutproc streams2Set) {
            using ( ConfigPerfCounterScope perfScope = new ConfigPerfCounterScope(RttConfigDBComponent.RttCdbClientModule.OcDsPushStreams, "StreamFactoryOutprocPartitionSwitch.PushStreams:" + databaseDescriptorAsString) ) {
                perfScope.SetTraceMessage("StreamFactoryOutprocPartitionSwitch.PushStreams:" + databaseDescriptorAsString);
                try {
                    DatabaseDescriptor targetDb = DatabaseDescriptor.CreateFromSerializedOutprocString(databaseDescriptorAsString);
                    EnvironmentAndParameters env = EnvironmentAndParameters.CreateFromSerializedOutprocDictionary(envAndParamsOutproc);

                    StreamsAndVersionInfos streamsAndVersionsClient = StreamsAndVersionInfos.CreateFromStreamsAndVersionInfosOutproc(streams2Set);
                    QoSCallStatistics.PushRequestTotalCount++;
                    QoSCallStatistics.UpstreamStreamsDeliveredCount += streams2Set.Streams.Count;

                    StreamsAndVersionInfos streamsAndVersions = TypedPushStreams(env, targetDb, streamsAndVersionsClient, false);
                    QoSCallStatistics.UpstreamStreamsReceivedCount += streamsAndVersions.Streams.Count;

                    StreamsAndVersionInfosOutproc streamsAndVersionsOutproc = streamsAndVersions.ToStreamsAndVersionInfosOutproc();

                    perfScope.Done();
                    // A successful push to the central configuration clears all runtime database
                    // storages, so later reads do not use the old data. This happens after
                    // perfScope.Done and is not reached if the push throws.
                    if (targetDb.IsCdbCentralConfiguration)
                    {
                        ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                    }
                    return new RemoteStreamDataResponse(streamsAndVersionsOutproc);

                } catch(Exception ex) {
                    CaughtServerExceptionsTotalCount++;
                    perfScope.Error(ex);

                    if(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceHideExceptionsFromClient) {
                        throw;
                    }
                    perfScope.Done();
                    return new RemoteStreamDataResponse(ExId(ex) + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Like TypedPullStreams, but asks for write access, both for the central configuration and
        /// for the partition.
        /// </summary>
        public StreamsAndVersionInfos TypedPushStreams(EnvironmentAndParameters env, DatabaseDescriptor targetDb, StreamsAndVersionInfos streamsAndVersionsClient, bool callComesFromInprocOutprocShortCut) {
            using ( IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this) )
            {
                ConfigLog.TraceParam(trace, "TargetDatabase", targetDb);

                // throw igf the server is not installed for the desired access
                ThrowIfNoServerConfigDBServer(targetDb);

                // Determine the Sid of the requesting user
                string sid = ExtractSidFromRequest();
                if( InternalSettingsTyped.GetTypedInternalSettings().TracingActive ) {
                    ConfigLog.TraceParam(trace, "ClientSid", ConvertSidFactory.GetInstance().FormatSid(sid));
                }

                // check for central configuration access
                IStreamServer aStreamServer = GetStreamServerForCentralConfiguration(env, targetDb, sid, true, callComesFromInprocOutprocShortCut);

                // otherwise partition access
                StreamFactoryOutprcPartitionSpecific partitionspecificOutproc = null;
                if (aStreamServer == null) {
                    partitionspecificOutproc = GetOutprocFactoryForPartition(sid, true);
                    aStreamServer = partitionspecificOutproc.GetOrCreateStreamServer(env, targetDb);
                }

                StreamsAndVersionInfos streamsAndVersions = aStreamServer.PushStreams(env, streamsAndVersionsClient);
                DatabaseInfo dbInfoServer = streamsAndVersions.DatabaseInfo;
                OutputDebugStr.OutputVarArg("HKDB_SERVER:", "--> PushStreams für FVTDatabaseLocation");
                if (partitionspecificOutproc == null)
                {
                    // Ist das das Hidden Centralconfiguration (VC)
                    string hiddenCentralConfigurationPathWithoutSeq = ConfigServerConfiguration.HiddenCentralConfiguration.VirtualPath;
                    dbInfoServer.FvtDatabaseLocation = hiddenCentralConfigurationPathWithoutSeq;
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath CCS: " + hiddenCentralConfigurationPathWithoutSeq);
                }
                else
                {
                    // Ist das ein normales Partition
                    ConfigPartitionConfiguration partition = partitionspecificOutproc.CorrespondingServerPartition;

                    string pathWithoutSeq;
                    if (targetDb.IsCdbCentralConfiguration)
                    {
                        pathWithoutSeq = partition.VirtualPathCentralConfiguration;
                        OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath CCS: " + pathWithoutSeq);
                    }
                    else
                    {
                        pathWithoutSeq = partition.VirtualPathConfigDB;
                        OutputDebugStr.OutputVarArg("HKDB_SERVER:", "FVTDatabasePath ConfigDBServer: " + pathWithoutSeq);
                    }
                    dbInfoServer.FvtDatabaseLocation = pathWithoutSeq;
                }
                OutputDebugStr.OutputVarArg("HKDB_SERVER:", "<-- Ende PushStreams für FVTDatabaseLocation");

                return streamsAndVersions;
            }
        }

        #endregion

        #region IServiceCallTarget Members

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "serviceObject")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public RemoteServiceCallResponse OnHorizontalServiceCall (string databaseDescriptorAsString, Dictionary<string, string> envAndParamsOutproc,
                                                                  int HopDistanceFromCaller, RemoteServiceCallDataPackage package) {
            using ( ConfigPerfCounterScope perfScope = new ConfigPerfCounterScope(RttConfigDBComponent.RttCdbClientModule.OcDsOnHorizontalServiceCall, "StreamFactoryOutprocPartitionSwitch.OnHorizontalServiceCall:" + databaseDescriptorAsString ) ) {
                try {
                    perfScope.SetTraceMessage("StreamFactoryOutprocPartitionSwitch.OnHorizontalServiceCall:" + databaseDescriptorAsString);
                    IServiceCallBase serviceObject = PackageToServiceCall(package);

                    // translate the Service Call
                    bool callAlsoBelowMe = TranslateServiceCall(serviceObject, HopDistanceFromCaller);

                    // and notify lower Hops
                    if (callAlsoBelowMe) {
                        DatabaseDescriptor targetDb = DatabaseDescriptor.CreateFromSerializedOutprocString(databaseDescriptorAsString);
                        EnvironmentAndParameters env = EnvironmentAndParameters.CreateFromSerializedOutprocDictionary(envAndParamsOutproc);
                        // The hop distance grows by one for each stage the call is passed down.
                        TypedOnHorizontalServiceCall(env, targetDb, HopDistanceFromCaller + 1, serviceObject, false);
                    }

                    perfScope.Done();
                    return new RemoteServiceCallResponse(serviceObject.GetAsRemotePackage());
                } catch(Exception e) {
                    CaughtServerExceptionsTotalCount++;
                    perfScope.Error(e);
                    if(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceHideExceptionsFromClient) {
                        throw;
                    }
                    RemoteServiceCallResponse resp = new RemoteServiceCallResponse(ExId(e) + e.ToString());
                    perfScope.Done();
                    return resp;
                }
            }
        }

        private string ExId(Exception e) {
            var fe = e as IFrameworkException;
            if(fe != null) {
                return "#" + fe.Id + " ";
            }
            return string.Empty;
        }

        /// <summary>
        /// Do Preprocessing of a service call that could be more easily done on the server (because the remote client has no understanding of the internals)
        /// </summary>
        /// <param name="theServiceCall"></param>
        /// <param name="HopDistanceFromCaller"></param>
        /// <returns>bool = passing to server should continue</returns>
        private bool TranslateServiceCall (IServiceCallBase theServiceCall, int HopDistanceFromCaller) {
            bool callAlsoBelowMe = true;

            ScClearDataStorageCaches clearCache = theServiceCall as ScClearDataStorageCaches;
            if(clearCache != null) {
                // A clear-cache request is published here only when the setting allows it. Either
                // way it is not forwarded further.
                callAlsoBelowMe = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceAllowClearCacheRequestsFromClient;
                if(callAlsoBelowMe) {
                    clearCache.PublishThisCommand();
                    callAlsoBelowMe = false;
                }
            } else if (theServiceCall is ScGetDatabaseStorageInformation) {
                ScGetDatabaseStorageInformation storageInformationCall = theServiceCall as ScGetDatabaseStorageInformation;
                storageInformationCall.AddStageInfo(this, this.DatabaseInfoDirectory);
            } else if (theServiceCall is ScBaseHopBasedCommand) {
                ScBaseHopBasedCommand hopCall = (ScBaseHopBasedCommand)theServiceCall;
                // The call is answered by the stage at its target hop distance. That stage stamps
                // host and stage information on the call and stops the forwarding.
                if( hopCall.CallAppliesToThisStreamServer(HopDistanceFromCaller) ) {
                    callAlsoBelowMe = false;
                    hopCall.Hostname = SystemHelpers.MachineNameCached;
                    hopCall.HostDisplayName = hopCall.Hostname;
                    if( !string.IsNullOrEmpty(m_AdditionalCreationContextInfoString) ) {
                        hopCall.HostDisplayName = String.Format("{0} ({1})", SystemHelpers.MachineNameCached, m_AdditionalCreationContextInfoString);
                    }

                    hopCall.HandledStageTypeName = GetType().Name;
                    hopCall.HopIdReached = true;
                    if(hopCall is ScGetDatabaseStorageStageInformation)
                    {
                        ScGetDatabaseStorageStageInformation scStageinfoCall = (ScGetDatabaseStorageStageInformation) theServiceCall;
                        scStageinfoCall.CallStatistics = QoSCallStatistics;
                    }
                    else if (hopCall is ScGetHopInstance)
                    {
                        ((ScGetHopInstance)hopCall).HopInstance = this;
                    }
                }
            }

            return callAlsoBelowMe;
        }

        /// <summary>
        /// Compares the client's central configuration server name with this server's setting,
        /// ignoring case. Any error sets the error flag instead of throwing, and the call is always
        /// marked completed.
        /// </summary>
        private static void CheckCcsServerFromClient(ScValidateServerCcsSetting ccsValidateCall)
        {
            try
            {
                string ccsToCheck = ccsValidateCall.CcsToCheckOnServer;
                var internServer = ConfigDBFactory.CreateConfigDBInternInstance();
                var currCcsSetting = internServer.CentralConfigurationServer;
                var result = String.Equals(ccsToCheck, currCcsSetting, StringComparison.OrdinalIgnoreCase);
                ccsValidateCall.ServerCheckResult = result;
            }
            catch
            {
                ccsValidateCall.ServerCheckErrorOccoured = true;
            }
            ccsValidateCall.ServerCheckCompleted = true;
        }

        /// <summary>
        /// We need to handle this function separately, although we have the generic IServiceCallTarget interface.
        /// 
        /// Background Information: 
        /// * We call the query with a SID context - since that is the security domain of our currently executed
        ///   business logic (thx to associations, perhaps even more specific than the current user - nice isn't it?!)
        /// * since the remote (hence the IStreamServer interface) is not integrated with the IServiceCallTarget interface
        ///   we have to do some more plumbing
        /// </summary>
        /// <param name="env"></param>
        /// <param name="targetDb"></param>
        /// <param name="HopDistanceFromCaller"></param>
        /// <param name="theServiceCall"></param>
        /// <param name="callComesFromCaSBusinessCode"></param>
        public void TypedOnHorizontalServiceCall (EnvironmentAndParameters env, DatabaseDescriptor targetDb, int HopDistanceFromCaller, IServiceCallBase theServiceCall, bool callComesFromCaSBusinessCode) {
            // Production entry point. The SID always comes from the current request's client
            // information.
            string sid = ExtractSidFromRequest();
            TypedOnHorizontalServiceCall(sid, env, targetDb, HopDistanceFromCaller, theServiceCall, callComesFromCaSBusinessCode);
        }

        internal void TypedOnHorizontalServiceCallForTest(string clientSid, EnvironmentAndParameters env, DatabaseDescriptor targetDb, int HopDistanceFromCaller, IServiceCallBase theServiceCall, bool callComesFromCaSBusinessCode)
        {
            TypedOnHorizontalServiceCall(clientSid, env, targetDb, HopDistanceFromCaller, theServiceCall, callComesFromCaSBusinessCode);
        }

        private void TypedOnHorizontalServiceCall(string clientSid, EnvironmentAndParameters env, DatabaseDescriptor targetDb, int HopDistanceFromCaller, IServiceCallBase theServiceCall, bool callComesFromCaSBusinessCode)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
            {
                ConfigLog.TraceParam(trace, "TargetDatabase", targetDb);

                if (InternalSettingsTyped.GetTypedInternalSettings().TracingActive)
                {
                    ConfigLog.TraceParam(trace, "ClientSid", ConvertSidFactory.GetInstance().FormatSid(clientSid));
                }

                // throw if the server is not installed for the desired access
                ThrowIfNoServerConfigDBServer(targetDb);

                ScValidateServerCcsSetting ccsValidateCall = theServiceCall as ScValidateServerCcsSetting;
                if (ccsValidateCall != null)
                {
                    CheckCcsServerFromClient(ccsValidateCall);
                    // A server-side CCS validation is answered here and is never passed to a
                    // stream server.
                    return;
                }

                // BEGIN AUDIT - Ressourcenaffine Methoden!
                OutputDebugStr.OutputVarArg("AUD:", "#OnHorizontalServiceCall: {0}", theServiceCall.GetType().Name);
                // END AUDIT - Trace hinzufuegen wenn man die ressourcenaffine Methoden abfragt/auditiert

                StreamFactoryOutprcPartitionSpecific partitionspecificOutproc = null;
                // This is always a read-access check. The flag passed here decides whether the
                // shortcut path, which skips read checks, applies.
                IStreamServer aStreamServer = GetStreamServerForCentralConfiguration(env, targetDb, clientSid, false, callComesFromCaSBusinessCode);
                if (aStreamServer == null) {
                // partition access
                    partitionspecificOutproc = GetOutprocFactoryForPartition(clientSid, false);
                    aStreamServer = partitionspecificOutproc.GetOrCreateStreamServer(env, targetDb);
                }
                aStreamServer.OnHorizontalServiceCall(env, HopDistanceFromCaller, theServiceCall);

                // Sonderbehandlung fuer ScGetDatabaseStorageInformation
                ScGetDatabaseStorageInformation theCaCStorageInfoCall = theServiceCall as ScGetDatabaseStorageInformation;
                if (theCaCStorageInfoCall != null) {
                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "--> ScGetDatabaseStorageInformation ueber ServiceCall");

                    if (partitionspecificOutproc == null)
                    {
                        // dann ist das Hidden Centralconfiguration
                        string cciPathWithoutSequence = ConfigServerConfiguration.HiddenCentralConfiguration.VirtualPath;
                        // The content is anonymized against the virtual path of the store that
                        // served the call. For the main ConfigDB, this removes the central
                        // configuration path from what the client receives.
                        theCaCStorageInfoCall.AnonymizeContent(cciPathWithoutSequence);
                        OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Sicherheitsinfo setzen in ServiceCall fuer HiddenCentralConfiguration: " + cciPathWithoutSequence);
                    }
                    else
                    {
                        // check if the target is the main configdb or the CCS (which live in the same partition file)
                        // if the main configdb is the target, we remove the ccs path - since the client is only interested in main config infos
                        ConfigPartitionConfiguration partition = partitionspecificOutproc.CorrespondingServerPartition;

                        string pathWithoutSequence;
                        if (targetDb.IsCdbCentralConfiguration)
                        {
                            pathWithoutSequence = partition.VirtualPathCentralConfiguration;
                            OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Sicherheitsinfo setzen in ServiceCall fuer VirtualPathCentralConfiguration: " + pathWithoutSequence);
                        }
                        else
                        {
                            pathWithoutSequence = partition.VirtualPathConfigDB;
                            OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Sicherheitsinfo setzen in ServiceCall fuer ConfigDB-Server: " + pathWithoutSequence);
                        }
                        theCaCStorageInfoCall.AnonymizeContent(pathWithoutSequence);
                        
                    }

                    OutputDebugStr.OutputVarArg("HKDB_SERVER:", "<-- Ende ScGetDatabaseStorageInformation");
                }
            }
        }

        /// <summary>
        /// convert remote package to useable service call
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private static IServiceCallBase PackageToServiceCall (RemoteServiceCallDataPackage package) {
            // Resolves the type name sent by the client against the assembly that called this
            // method. If the name is not found, t is null and the type check is skipped, so the
            // failure only shows up when the instance is created on the next line.
            Type t = Assembly.GetCallingAssembly().GetType(package.Type);
            // The type check allows only types derived from ServiceCallBase. Any other type the
            // client names is rejected here, before Activator creates an instance of it.
            if (t != null && !typeof(ServiceCallBase).IsAssignableFrom(t)) {
                throw new InvalidCastException("Unsupported service call type: " + package.Type);
            }
            var theServiceCall = (ServiceCallBase)Activator.CreateInstance(t);
            theServiceCall.LoadFromRemotePackage(package);

            return theServiceCall;
        }

        public void OnServiceCall (IServiceCallBase serviceCall) {
            ServiceCallTest serviceCallTest = serviceCall as ServiceCallTest;
            if(serviceCallTest != null) {
                // A test service call changes a global setting and then walks the whole server
                // root key, so the configuration tree is loaded in advance.
                InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteProxyUseForForeignServers = serviceCallTest.BoolParam;

                // Access root for preloading
                IConfigKey serverRootkey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(SystemHelpers.MachineNameCached);
                CountConfigDBObjects(serverRootkey);
            }

            ScClearDataStorageCaches clearCache = serviceCall as ScClearDataStorageCaches;
            if(clearCache != null) {
                // Clearing caches also resets the internal settings and rebuilds the partition
                // list right away, without waiting for the next garbage collector tick.
                InternalSettingsTyped.GetTypedInternalSettings().Reset();
                ConfigServerConfiguration.ClearPartitionConfiguration();
                UpdatePartitionListSafe();
            }
        }
        #endregion

        /// <summary>
        /// Counts the key itself, its entries, and recursively all subkeys. Example: a key with 2
        /// entries and one subkey that has 3 entries gives 1+2+(1+3)=7. The recursion depth follows
        /// the depth of the key tree.
        /// </summary>
        private static int CountConfigDBObjects(IConfigKey ck) {
            // 1 = ck selbst
            int counter = 1;

            // Counter fuer Entries in ck
            counter += ck.GetEntries().Length;

            // Rekursiv die SubKeys mitzaehlen
            foreach (IConfigKey subKey in ck.GetKeys()) {
                counter += CountConfigDBObjects(subKey);
            }

            return counter;
        }
    }
}
