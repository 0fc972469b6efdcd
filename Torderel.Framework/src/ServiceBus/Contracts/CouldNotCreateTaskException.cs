using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <inheritdoc />
    [Serializable]
    public class CouldNotCreateTaskException : ServiceBusException
    {
        /// <inheritdoc />
        public CouldNotCreateTaskException()
        { }

        /// <inheritdoc />
        public CouldNotCreateTaskException(string message) : base(message)
        { }

        /// <inheritdoc />
        public CouldNotCreateTaskException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <inheritdoc />
        protected CouldNotCreateTaskException(SerializationInfo serializationInfo,
                                              StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        { }
    }
}
