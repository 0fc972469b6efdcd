using System;
using System.IO;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel.Streaming;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.Operations;
using Torderel.Framework.WorkItemModel;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    #region Remote Resource

    /// <summary>
    /// Base class to represent a REMOTE RESOURCE which is no serializable data
    /// but only its identifier..
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public abstract class RemoteResource : BusinessObject
    {
        #region Fields

        /// <summary>
        /// Only the identifier goes into the data contract. The stream field has no DataMember, so
        /// it is never serialized and travels separately through a pipe.
        /// </summary>
        private RemoteResourceIdentifier resourceIdentifier;
        private Stream serializedResource;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Determines the exact IO-operationType based on a resourceIdentifier. Sets appropriate properties
        /// </summary>
        public abstract object HandleResource();

        #endregion Methods

        #region Properties

        #region IServiceRemoteResource Member

        /// <summary>Gets the identifier.</summary>
        /// <value></value>
        [DataMember]
        public RemoteResourceIdentifier ResourceIdentifier
        {
            get { return this.resourceIdentifier; }
            set { this.resourceIdentifier = value; }
        }

        /// <summary>Gets the serialized resource.</summary>
        /// <value></value>
        public Stream SerializedResource
        {
            get { return this.serializedResource; }
            set { this.serializedResource = value; }
        }

        #endregion

        #endregion Properties
    }

    #endregion Remote Resource

    #region Remote Resource Container
    /// <summary>
    /// Data struture to aggregate a collection of remote resources
    /// </summary>
    [DataContract]
    public class RemoteResourceContainer : Result, IBehavioralResult
    {
        [DataMember]
        public IList<RemoteResource> RemoteResources
        {
            get;
            set;
        }

        #region IBehavioralResult Member
        /// <summary>
        /// Server side: opens one download pipe per resource, keyed by its Id, and pumps the local
        /// stream into it on a background task, so this method returns before any data is copied. A
        /// null RemoteResources throws here.
        /// </summary>
        public void PerformInit(WorkItem parentWorkItem)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            IStreamingServer streamingServer = parentWorkItem.Services.Get<IStreamingServer>(true);
            foreach (RemoteResource remoteResource in RemoteResources)
            {
                PipeStream pipe = streamingServer.CreatePipe(remoteResource.Id, PipeConfiguration.Download);
                // The stream is read into a local before the task starts, so the task copies the
                // stream that was set at this moment even if the property is reassigned later.
                Stream localRes = remoteResource.SerializedResource;
                Task.Factory.StartNew(() =>
                {
                    if (localRes != null && pipe != null)
                    {
                        // The copy disposes both the source stream and the pipe, so this container
                        // owns the streams it was given. The pipe closes after the last byte is
                        // written.
                        using (localRes)
                        {
                            using (pipe)
                            {
                                localRes.CopyTo(pipe);
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Client side: the service key is built from the repository's RemoteServiceKeySelector,
        /// for example "Key1" gives "Key1:Torderel.Framework.ServiceBus.Crosscut.ICrosscutService".
        /// </summary>
        public void PerformUse(WorkItem parentWorkItem, IRepository repository)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            Guard.ArgumentNotNull(repository, "repository");
            IStreamingClient streamingClient = parentWorkItem.Services.Get<IStreamingClient>(true);
            RemoteServiceKeySelector remoteServiceKeySelector = repository.GetSingularContent<RemoteServiceKeySelector>();
            string serverKey = string.Format(CultureInfo.InvariantCulture, "{0}:Torderel.Framework.ServiceBus.Crosscut.ICrosscutService", remoteServiceKeySelector.RemoteServiceKey);
            foreach (RemoteResource remoteResource in RemoteResources)
            {
                // Each resource's stream is replaced by a pipe opened with the same Id the server
                // used in PerformInit, so the Ids on both sides must match. The wait value is 60 *
                // 1000 = 60000.
                PipeStream pipeStreamClient = streamingClient.OpenPipe(serverKey, remoteResource.Id, 60 *1000);
                remoteResource.SerializedResource = pipeStreamClient;
            }
        }

        #endregion
    }
    #endregion Remote Resource Container

    #region Remote Resource Identifier

    /// <summary>
    /// Class which acts as a filename. It describes the resource which lies
    /// in the body of a service message. It is not the resource itself.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class RemoteResourceIdentifier : BusinessObject
    {
        #region Fields

        private string resourceId;
        private string resourceType;
        private string resourceDataHandlerKeyRef;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the identifier of this item.
        /// </summary>
        [DataMember]
        public string ResourceId
        {
            get { return this.resourceId; }
            set { this.resourceId = value; }
        }

        /// <summary>
        /// Gets or sets the type of the resource which is described by this item.
        /// </summary>
        [DataMember]
        public string ResourceType
        {
            get { return this.resourceType; }
            set { this.resourceType = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the resource data handler corresponding with that item.
        /// </summary>
        [DataMember]
        public string ResourceDataHandlerKeyRef
        {
            get { return this.resourceDataHandlerKeyRef; }
            set { this.resourceDataHandlerKeyRef = value; }
        }

        #endregion Properties
    }

    #endregion Remote Resource Identifier
}
