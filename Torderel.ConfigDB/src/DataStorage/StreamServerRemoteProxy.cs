using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;
using Torderel.ConfigDB.OfflineSupport;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Http(s) -> DTO Connector
    /// </summary>
    internal class StreamServerRemoteProxy : StreamServerBase
    {
        #region Constructor
        /// <summary>
        /// Create and normally initialize instance of <see cref="StreamServerRemoteProxy"/>
        /// </summary>
        /// <param name="additionalCreationContextInfoString">additional information string for debugging purpose for the creator to keep track of what is created for which object and scope.</param>
        /// <param name="targetEndpointName">endpoint name to connect with DTO implementation.</param>
        /// <param name="targetDatabase">specifies database DataStorage for which data is requested from DataStorage </param>
        public StreamServerRemoteProxy(string additionalCreationContextInfoString, string targetEndpointName, DatabaseDescriptor targetDatabase)
            : base(additionalCreationContextInfoString)
        {
            this.DatabaseDescriptor = targetDatabase;
            m_targetEndpointName = targetEndpointName;

            // Remote-Endpoint
            RecreateEndpoint();

        }

        /// <summary>
        /// Clears the old endpoint first, so if creation throws the proxy is left without an
        /// endpoint rather than with a stale one.
        /// </summary>
        private void RecreateEndpoint()
        {
            m_targetEndpoint = null;
            IDictionary<string, string> configs = new Dictionary<string, string>();
            configs.Add("remoteService.endpoint.hostName", m_targetEndpointName);

            WorkItem theWorkItem = ConfigDBFactory.GetTheWorkItem();
            IStreamServerOutproc theAgent = theWorkItem.RemoteServices.Get<IStreamServerOutproc>(
                m_targetEndpointName, "remoteService.endpoint.hostName", configs);

            m_targetEndpoint = theAgent;
        }
        #endregion

        #region Properties for Members
        /// <summary>
        /// specifies database DataStorage for which data is requested from DataStorage 
        /// </summary>
        public DatabaseDescriptor DatabaseDescriptor
        { get; private set; }
        #endregion

        #region Methods for InternalPullStreams
        /// <summary>
        /// One retry means at most two attempts per call, and each retry builds a fresh endpoint
        /// first.
        /// </summary>
        private const int m_defaultRetryOnErrorCounter = 1;


        /// <summary>
        /// Provides connectors to DTO implementation if DTO implementation is implemented for this environment. For outproc connectors to DST.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> instance of current working <see cref="EnvironmentAndParameters"/></param>
        /// <param name="ClientDatabaseVersions">current client information about database version</param>
        /// <returns>new <see cref="StreamsAndVersionInfos"/> for data</returns>
        /// <exception cref="CdbErrorCSConfigDBServersideError">If remote DataStorage catches an unhandled exception.</exception>
        /// <exception cref="CdbErrorCSHostingError">If the remote call fails after retrying.</exception>
        protected override StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
        {
            string dbName = this.DatabaseDescriptor.Name;
            // Offline is checked once before the retry loop, so a database already known to be
            // offline never reaches the network.
            if (OfflineCheck.Instance.IsOffline(dbName) == OfflineCheck.IsOnlineResult.Offline)
            {
                throw OfflineCheck.Instance.LastOfflineReason;
            }
            return InternalPullStreamsWithRetryOnError(m_defaultRetryOnErrorCounter, env, ClientDatabaseVersions);
        }

        private StreamsAndVersionInfos InternalPullStreamsWithRetryOnError(int remainingRetryOnError, EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
        {
            string server = this.DatabaseDescriptor.Name;
            ConfigException serversideException;
            try
            {
                string seriaTargetDatabase = DatabaseDescriptor.SerializeToOutprocString();
                string seriaClientDatabaseVersion = ClientDatabaseVersions.Convert2RemoteVersionFVTContentString();
                var dic = env.SerializeToOutprocDictionary();

                // A reply with an error flag is not retried: it reaches the throw after the catch,
                // while only exceptions from the call itself are retried.
                RemoteStreamDataResponse remoteStreamData = m_targetEndpoint.PullStreams(seriaTargetDatabase, dic, seriaClientDatabaseVersion);
                if (remoteStreamData.HasNoError)
                {
                    return StreamsAndVersionInfos.CreateFromStreamsAndVersionInfosOutproc(remoteStreamData.StreamData);
                }

                var remoteAssertionException = new ErrorHandling.CdbErrorCaS.CdbErrorCaSConfigDBServersideError(
                    this, server, "#KD04302: " + remoteStreamData.ErrorText);
                serversideException = new ConfigException(remoteAssertionException);
            }
            catch (Exception ex)
            {
                if (remainingRetryOnError > 0)
                {
                    remainingRetryOnError--;
                    RecreateEndpoint();
                    // Recursion depth is bounded by the retry counter, which is 1 here.
                    return InternalPullStreamsWithRetryOnError(remainingRetryOnError, env, ClientDatabaseVersions);
                }
                else
                {
                    // The last failure is converted into a hosting error, which may also mark the
                    // server offline.
                    throw this.HandleRemoteException(ex, server);
                }
            }
            throw serversideException;
        }
        #endregion

        #region Methods for InternalPushStreams
        /// <summary>
        /// Provides connectors to DTO implementation if DTO implementation is implemented for this environment. For outproc connectors to DST.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> instance of current working <see cref="EnvironmentAndParameters"/></param>
        /// <param name="Streams2Set">streamdata and version from database to push back on datafile and update internal databaseversion</param>
        /// <returns>new <see cref="StreamsAndVersionInfos"/> for data</returns>
        /// <exception cref="CdbErrorCSConfigDBServersideError">If remote DataStorage catches an unhandled exception.</exception>
        /// <exception cref="CdbErrorCSHostingError">If the remote call fails after retrying.</exception>
        protected override StreamsAndVersionInfos InternalPushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            string dbName = this.DatabaseDescriptor.Name;
            if (OfflineCheck.Instance.IsOffline(dbName) == OfflineCheck.IsOnlineResult.Offline)
            {
                throw OfflineCheck.Instance.LastOfflineReason;
            }
            return InternalPushStreamsWithRetryOnError(m_defaultRetryOnErrorCounter, env, Streams2Set);
        }

        private StreamsAndVersionInfos InternalPushStreamsWithRetryOnError(int remainingRetryOnError, EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
        {
            string server = this.DatabaseDescriptor.Name;
            ConfigException serversideException;
            try
            {
                string seriaTargetDatabase = DatabaseDescriptor.SerializeToOutprocString();
                StreamsAndVersionInfosOutproc stream2Push = Streams2Set.ToStreamsAndVersionInfosOutproc();
                var dic = env.SerializeToOutprocDictionary();

                RemoteStreamDataResponse remoteStreamData = m_targetEndpoint.PushStreams(seriaTargetDatabase, dic, stream2Push);
                if (remoteStreamData.HasNoError)
                {
                    return StreamsAndVersionInfos.CreateFromStreamsAndVersionInfosOutproc(remoteStreamData.StreamData);
                }

                var remoteAssertionException = new ErrorHandling.CdbErrorCaS.CdbErrorCaSConfigDBServersideError(
                    this, server, "#KD04302: " + remoteStreamData.ErrorText);
                serversideException = new ConfigException(remoteAssertionException);
            }
            catch (Exception ex)
            {
                if (remainingRetryOnError > 0)
                {
                    remainingRetryOnError--;
                    RecreateEndpoint();
                    return InternalPushStreamsWithRetryOnError(remainingRetryOnError, env, Streams2Set);
                }
                else
                {
                    throw this.HandleRemoteException(ex, server);
                }
            }
            throw serversideException;
        }
        #endregion

        #region Methods for OnHorizontalServiceCall
        /// <summary>
        /// Provides connectors to DTO implementation if DTO implementation is implemented for this environment. For outproc connectors to DST.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> instance of current working <see cref="EnvironmentAndParameters"/></param>
        /// <param name="HopDistanceFromCaller">current stagelevel</param>
        /// <param name="theServiceCall"><see cref="IServiceCallBase"/> instance of current working <see cref="IServiceCallBase"/></param>
        /// <returns>
        /// <para><c>true</c>: if calling chain is inside one system or remote call is successfull</para>
        /// <para><c>false</c>: if calling chain will be forwarded to another system or remote call is not successfull</para>
        /// </returns>
        /// <exception cref="CdbErrorCSConfigDBServersideError">If remote DataStorage catches an unhandled exception.</exception>
        /// <exception cref="CdbErrorCSHostingError">If the remote call fails after retrying.</exception>
        public override bool OnHorizontalServiceCall(EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            bool stopFinalTargetReached;
            bool rval = this.TranslateSeriveCall(env, HopDistanceFromCaller, theServiceCall, out stopFinalTargetReached);
            // The remote forwarding only happens when the translation reports the final target as
            // reached, and its result is discarded; the return value comes from the translation.
            if (stopFinalTargetReached)
            {
                // Starts with one retry, the same budget as pull and push.
                OnPropagateHorizontalServiceCall(1, env, HopDistanceFromCaller, theServiceCall);
            }
            return rval;
        }


        /// <summary>
        /// Provides connectors to DTO implementation if DTO implementation is implemented for this environment. For outproc connectors to DST.
        /// </summary>
        /// <param name="remainingRetryOnError">current retry counter</param>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> instance of current working <see cref="EnvironmentAndParameters"/></param>
        /// <param name="HopDistanceFromCaller">current stagelevel</param>
        /// <param name="theServiceCall"><see cref="IServiceCallBase"/> instance of current working <see cref="IServiceCallBase"/></param>
        /// <returns><c>true</c>: if remote call is successfull</returns>
        /// <exception cref="CdbErrorCSConfigDBServersideError">If remote DataStorage catches an unhandled exception.</exception>
        /// <exception cref="CdbErrorCSHostingError">If the remote call fails after retrying.</exception>
        private bool OnPropagateHorizontalServiceCall(int remainingRetryOnError, EnvironmentAndParameters env, int HopDistanceFromCaller, IServiceCallBase theServiceCall)
        {
            // Server and database name are the same value; the name both labels errors and keys
            // the offline cache.
            string server = this.DatabaseDescriptor.Name;
            string dbName = this.DatabaseDescriptor.Name;
            // The offline check is repeated on each retry, since this method calls itself.
            if (OfflineCheck.Instance.IsOffline(dbName) == OfflineCheck.IsOnlineResult.Offline)
            {
                throw OfflineCheck.Instance.LastOfflineReason;
            }
            ConfigException serversideException;
            try
            {
                var dic = env.SerializeToOutprocDictionary();
                string seriaTargetDatabase = DatabaseDescriptor.SerializeToOutprocString();
                RemoteServiceCallDataPackage servicecallDataPackage = theServiceCall.GetAsRemotePackage();
                // The hop distance is raised by one for the remote side, so every stage after it
                // sees its distance from the caller.
                RemoteServiceCallResponse svcRemoteResponseData = m_targetEndpoint.OnHorizontalServiceCall(seriaTargetDatabase, dic, HopDistanceFromCaller + 1, servicecallDataPackage);
                if (svcRemoteResponseData.HasNoError)
                {
                    // The remote answer is written back into the same service call object, so the
                    // caller sees the updated call state.
                    theServiceCall.LoadFromRemotePackage(svcRemoteResponseData.Package);
                    return true;
                }

                var remoteAssertionException = new ErrorHandling.CdbErrorCaS.CdbErrorCaSConfigDBServersideError(
                    this, server, "#KD04302: " + svcRemoteResponseData.ErrorText);
                serversideException = new ConfigException(remoteAssertionException);
            }
            catch (Exception ex)
            {
                if (remainingRetryOnError > 0)
                {
                    remainingRetryOnError--;
                    RecreateEndpoint();
                    return OnPropagateHorizontalServiceCall(remainingRetryOnError, env, HopDistanceFromCaller, theServiceCall);
                }
                else
                {
                    throw this.HandleRemoteException(ex, server);
                }
            }
            throw serversideException;
        }
        #endregion
        #region Methods for OnServiceCallScGetDatabaseStorageInformation

        /// <summary>
        /// Adds the database descriptor and the remote endpoint of this stage to the response.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="theServiceCallInstance">current status of the servicecall</param>
        /// <returns>always <c>true</c>: service call is fully handled and message ready to answer</returns>
        protected override bool OnServiceCallScGetDatabaseStorageInformation(EnvironmentAndParameters env, ServiceCalls.ScGetDatabaseStorageInformation theServiceCallInstance)
        {
            theServiceCallInstance.AddStageInfo(this, string.Format("RemoteProxy: {0} -> {1}", this.DatabaseDescriptor, m_targetEndpoint));
            return true;
        }

        /// <summary>
        /// Adds the target endpoint name of this stage to the additional stage information.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="theServiceCallInstance">current status of the servicecall</param>
        /// <returns>always <c>true</c>: service call is fully handled and message ready to answer</returns>
        protected override bool OnServiceCallScGetDatabaseStorageStageInformation(EnvironmentAndParameters env, DsServiceCalls.ScGetDatabaseStorageStageInformation theServiceCallInstance)
        {
            theServiceCallInstance.AdditionalStageInformation.Add("targetEndPointName", this.m_targetEndpointName);
            return true;
        }
        #endregion

        #region Methods for OnServiceCallScClearDataStorageCaches

        /// <summary>
        /// Nothing to clear at this stage.
        /// </summary>
        /// <param name="env"><see cref="EnvironmentAndParameters"/> of this call</param>
        /// <param name="theServiceCallInstance">current status of the servicecall</param>
        /// <returns>always <c>false</c>: service call is not handled by this stage</returns>
        protected override bool OnServiceCallScClearDataStorageCaches(EnvironmentAndParameters env, ServiceCalls.ScClearDataStorageCaches theServiceCallInstance)
        {
            return false;
        }
        #endregion

        #region Methods for IStreamServer
        /// <summary>
        /// Returns always <c>false</c> because every stage not a final must return <c>false</c>.
        /// </summary>
        public override bool IsEndpoint()
        {
            return false;
        }

        #endregion

        #region Methods for IStreamServerService Stage Handling
        /// <summary>
        /// Returns always null (=<c>depricated</c>) because there is nothing at this stage.
        /// </summary>
        /// <returns>always null</returns>
        protected override IStreamServer GetNextStreamServerStage()
        {
            // Returns null because the chain continues on the remote side and not in this process.
            return null;
        }
        #endregion

        #region private members
        private readonly string m_targetEndpointName = null;

        private IStreamServerOutproc m_targetEndpoint = null;

        #endregion

        #region Handle Exceptions
        private ConfigException HandleRemoteException(Exception e, string server)
        {
            string message = e.Message;
            string id = string.Empty;
            // Matches the communication exception by full type name, case-insensitive, so no
            // reference to its assembly is needed.
            string exceptionFullName = e.GetType()?.FullName;
            bool bRemoteServiceCommunicationException = (string.Compare(exceptionFullName, "Torderel.Framework.RemoteServiceModel.RemoteServiceCommunicationException", StringComparison.OrdinalIgnoreCase) == 0);
            if (e is IFrameworkException fe)
            {
                id = fe.Id;
                string internalFullname = e.GetType()?.Name ?? string.Empty;
                string serverinfo = "- Server: " + server;
                // Framework exceptions get their id, short type name and server put in front of
                // the message.
                message = "#" + id + " - " + internalFullname + " " + serverinfo + "\r\n\r\n" + message;
            }
            ErrorHandling.CdbErrorCaS.CdbErrorCaSHostingError cdbError = new ErrorHandling.CdbErrorCaS.CdbErrorCaSHostingError(
                this, server, message);
            ConfigException ex = new ConfigException(cdbError, e);
            // The first exception is replaced; only its error object is kept, through
            // AddConfigExceptionInfoToException.
            ex = new ConfigException(message, e);
            ex.AddConfigExceptionInfoToException(cdbError, e);
            // A framework id takes precedence over the id of the hosting error.
            ex.Id = (!string.IsNullOrEmpty(id)) ? id : cdbError.Id;
            if (ex.Data.Contains("ConfigDbExceptionId"))
                ex.Data["ConfigDbExceptionId"] = "#" + ex.Id;
            if (bRemoteServiceCommunicationException)
            {
                // Only communication failures are flagged and recorded in the offline cache, so
                // later calls to this server fail fast through the offline check.
                ex.Data.Add("IsHostingException", true);
                OfflineSupport.Checker.OfflineOnlineCache.Instance.Add(server, ex);
            }
            return ex;
        }
        #endregion
    }
}
