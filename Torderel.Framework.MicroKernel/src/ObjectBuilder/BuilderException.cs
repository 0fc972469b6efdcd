using Torderel.Framework.Diagnostics;
using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ObjectBuilder
{
    /// <summary>
    /// Represents an exception that occurs within the Application Block Builder.
    /// </summary>
    [Serializable]
    public sealed class BuilderException : FrameworkException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuilderException"/> class.
        /// </summary>
        public BuilderException()
        {
            // Every constructor sets priority Never, including the parameterless one, which has to
            // assign it explicitly.
            Priority = ExceptionMessagePriority.Never;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BuilderException"/> class with a specific
        /// message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public BuilderException([NotNull] string message)
            : base(message, ExceptionMessagePriority.Never)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BuilderException"/> class with a specific
        /// message and reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public BuilderException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, ExceptionMessagePriority.Never, innerException)
        {
        }

        /// <summary>
        ///  	Initializes a new instance of the <see cref="BuilderException"/> class with
        ///  	serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        private BuilderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
