using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus {

    using System;

    /// <summary>
    /// Deserialization needs the protected SerializationInfo constructor below.
    /// </summary>
    [Serializable]
    public class TypeNotInRepositoryException : ServiceBusException {

        /// <summary>
        /// A null type gives the message with an empty name instead of throwing. Invariant culture
        /// keeps the text the same in every locale.
        /// </summary>
        public TypeNotInRepositoryException(Type type)
                 : base(string.Format(CultureInfo.InvariantCulture, "Type {0} not in Repository.", type != null ? type.FullName : string.Empty)) {
        }

        public TypeNotInRepositoryException() {
        }

        public TypeNotInRepositoryException(string message)
                 : base(message) {
        }

        public TypeNotInRepositoryException(string message, Exception exception)
                 : base(message, exception) {
        }

        /// <summary>
        /// Constructor za disolutionovania serializacie.
        /// </summary>
        protected TypeNotInRepositoryException(SerializationInfo serializationInfo, StreamingContext streamingContext)
                 : base(serializationInfo, streamingContext) {
        }
    }
}
