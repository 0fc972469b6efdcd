using System;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// A state service mode exception.
    /// </summary>
    [Serializable]
    public class StatePersistenceException : FrameworkException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StatePersistenceException"/> class.
        /// </summary>
        public StatePersistenceException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatePersistenceException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public StatePersistenceException([NotNull] string message) : base(message, ExceptionMessagePriority.Low)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatePersistenceException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public StatePersistenceException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, ExceptionMessagePriority.Low, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatePersistenceException"/> class. Protected for serialization.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected StatePersistenceException(
            [NotNull] SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
