using System;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Common base of the exceptions in these files. Catching it covers every one of them.
    /// </summary>
    [Serializable]
    public class ServiceBusException : FrameworkException
    {
        public ServiceBusException()
        {
        }

        public ServiceBusException(string message)
            : base(message)
        {
        }

        public ServiceBusException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Each subclass chains its deserialization constructor through this one, so it must stay.
        /// </summary>
        protected ServiceBusException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
