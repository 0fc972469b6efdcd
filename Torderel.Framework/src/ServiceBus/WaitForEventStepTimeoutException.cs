namespace Torderel.Framework.ServiceBus {

    using System;
    using System.Globalization;
    using System.Runtime.Serialization;

    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ServiceBus.Contracts;

    /// <summary>
    /// Keep the protected SerializationInfo constructor, or deserialization of this exception
    /// fails.
    /// </summary>
    [Serializable]
    public class WaitForEventStepTimeoutException : ServiceBusException {

        public WaitForEventStepTimeoutException() {
        }

        public WaitForEventStepTimeoutException(string message)
                 : base(message) {
        }

        public WaitForEventStepTimeoutException(string message, Exception exception)
                 : base(message, exception) {
        }

        /// <summary>
        /// Constructor za disolutionovania serializacie.
        /// </summary>
        protected WaitForEventStepTimeoutException(SerializationInfo serializationInfo, StreamingContext streamingContext)
                 : base(serializationInfo, streamingContext) {
        }

        public WaitForEventStepTimeoutException([NotNull] WaitForEventParameter parameter)
                 : base(string.Format(CultureInfo.InvariantCulture, "Step waited for: {0}", parameter == null ? "NULL" : parameter.TopicName)) {
            // The base constructor runs before this check, so the message format above uses "NULL"
            // instead of reading TopicName from a null parameter.
            Guard.ArgumentNotNull(parameter, "parameter");
        }
    }
}
