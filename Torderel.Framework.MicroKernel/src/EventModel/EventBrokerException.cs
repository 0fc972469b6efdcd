using System;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// An <see cref="Exception"/> indicating that there was a problem with the <see cref="EventBroker"/>
    /// </summary>
    [Serializable]
    public class EventBrokerException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventBrokerException"/> class.
        /// </summary>
        public EventBrokerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventBrokerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public EventBrokerException([NotNull] string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventBrokerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public EventBrokerException([NotNull] string message, [NotNull] Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventBrokerException"/> class. Protected for serialization.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected EventBrokerException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
