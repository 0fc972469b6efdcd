using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
    /// <summary>
    /// Exception that is thrown when an execution of an command fails.
    /// </summary>
    [Serializable]
    public sealed class CommandExecutionException : FrameworkException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandExecutionException"/> class.
        /// </summary>
        public CommandExecutionException()
        {
            // The implicit base constructor receives no priority, so Info is assigned here
            // afterwards. This keeps instances made without a message at the same informational
            // priority that the other public constructors pass to the base class, so a failed
            // command is reported to the user without being treated as serious.
            this.Priority = ExceptionMessagePriority.Low;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandExecutionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CommandExecutionException([NotNullAttribute] string message)
            : base(message, ExceptionMessagePriority.Low)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandExecutionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CommandExecutionException([NotNullAttribute] string message, [NotNullAttribute] Exception innerException)
            : base(message, ExceptionMessagePriority.Low, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandExecutionException"/> class.
        /// </summary>
        /// <param name="info">
        /// The object that holds the serialized object data.
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination.
        /// </param>
        private CommandExecutionException(
            [NotNullAttribute] SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
