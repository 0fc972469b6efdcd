using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Derives from ServiceBusException, so a single base catch also handles wrong-thread access.
    /// </summary>
    [Serializable]
    public class ThreadAccessViolationException : ServiceBusException
    {
        public ThreadAccessViolationException()
        {
        }

        public ThreadAccessViolationException(string message)
            : base(message)
        {
        }

        public ThreadAccessViolationException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Deserialization constructor required by the [Serializable] attribute.
        /// </summary>
        protected ThreadAccessViolationException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
