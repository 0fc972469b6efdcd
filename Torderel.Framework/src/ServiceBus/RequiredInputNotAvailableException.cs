using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Derives from ServiceBusException, so callers catching the base type also catch missing-input
    /// errors.
    /// </summary>
    [Serializable]
    public class RequiredInputNotAvailableException : ServiceBusException
    {
        public RequiredInputNotAvailableException()
        {
        }

        public RequiredInputNotAvailableException(string message)
            : base(message)
        {
        }

        public RequiredInputNotAvailableException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Deserialization constructor required by the [Serializable] attribute.
        /// </summary>
        protected RequiredInputNotAvailableException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
