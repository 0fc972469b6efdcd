using System;
using System.Linq;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// Exception that is thrown when problems in the WorkItem-State occur.
    /// </summary>
    /// <remarks>
    /// This exception is the basis for all exceptions that are thrown in the context of working with
    /// WorkItems. This includes tasks like creation, accessing, finalization and so forth of WorkItems.
    /// The StateException may also provide information concerning the Reason for termination of
    /// a WorkItem.
    /// <para>
    /// It is recommended to use (and derive from) this exception to provide information concerning
    /// termination of WorkItems (i.e. uncaught exceptions from a WorkItem are TerminationExceptions).
    /// </para>
    /// </remarks>
    [Serializable]
    public class StateException : FrameworkException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StateException"/> class.
        /// </summary>
        public StateException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public StateException([NotNull] string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public StateException([NotNull] string message, [NotNull] Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateException"/> class. Protected for serialization.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected StateException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
