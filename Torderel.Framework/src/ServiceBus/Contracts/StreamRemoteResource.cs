using System.IO;
using System.Runtime.Serialization;
using Torderel.Framework.RemoteServiceModel.Streaming;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Remote resource which holds a Stream on client side and a
    /// PipeStream remote stream on sserver side.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class StreamRemoteResource : RemoteResource
    {
        /// <summary>Gets the serialized resource.</summary>
        /// <value></value>
        public override object HandleResource()
        {
            // Returns the stream itself: the caller's local stream on the server side, or the pipe
            // set by PerformUse on the client side.
            return this.SerializedResource;
        }
    }
}
