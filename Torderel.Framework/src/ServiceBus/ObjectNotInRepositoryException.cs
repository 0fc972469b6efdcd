using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [Serializable]
    public class ObjectNotInRepositoryException : ServiceBusException
    {
        public ObjectNotInRepositoryException()
        {
        }

        public ObjectNotInRepositoryException(string message)
            : base(message)
        {
        }

        public ObjectNotInRepositoryException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// A null key or null type prints as an empty string, so the message is still built, e.g.
        /// "Object  of type  not in Repository."
        /// </summary>
        public ObjectNotInRepositoryException(Type type, string key)
            : base(string.Format(CultureInfo.InvariantCulture, "Object {0} of type {1} not in Repository.", key, type == null ? "" : type.FullName))
        {
        }

        /// <summary>
        /// Deserialization constructor. Without it the [Serializable] type cannot be read back.
        /// </summary>
        protected ObjectNotInRepositoryException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
