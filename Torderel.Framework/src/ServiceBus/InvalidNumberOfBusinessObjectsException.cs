using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// A null type gives an empty type name in the message instead of an exception, in both
    /// type-taking constructors.
    /// </summary>
    [Serializable]
    public class InvalidNumberOfBusinessObjectsException : ServiceBusException
    {
        public InvalidNumberOfBusinessObjectsException()
        {
        }

        public InvalidNumberOfBusinessObjectsException(string message)
            : base(message)
        {
        }

        public InvalidNumberOfBusinessObjectsException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// The message uses the type's full name, formatted with the invariant culture so it reads
        /// the same on every machine.
        /// </summary>
        public InvalidNumberOfBusinessObjectsException(Type type)
            : base(string.Format(CultureInfo.InvariantCulture, "Invalid number of {0} objects for this operation.", type == null ? "" : type.FullName))
        {
        }

        public InvalidNumberOfBusinessObjectsException(Type type, Exception innerException)
            : base(string.Format(CultureInfo.InvariantCulture, "Invalid number of {0} objects for this operation.", type == null ? "" : type.FullName), innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that the [Serializable] attribute relies on to rebuild the
        /// exception.
        /// </summary>
        protected InvalidNumberOfBusinessObjectsException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
