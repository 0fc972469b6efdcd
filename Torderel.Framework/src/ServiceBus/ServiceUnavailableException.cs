using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Derives from ServiceBusException, so a single base catch also handles unavailable services.
    /// </summary>
    [Serializable]
    public class ServiceUnavailableException : ServiceBusException
    {
        public ServiceUnavailableException()
        {
        }

        public ServiceUnavailableException(string message)
            : base(message)
        {
        }

        public ServiceUnavailableException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Deserialization constructor required by the [Serializable] attribute.
        /// </summary>
        protected ServiceUnavailableException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
