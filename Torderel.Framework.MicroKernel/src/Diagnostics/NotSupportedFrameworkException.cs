using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Von dieser Exception wird immer ein Programmierfehler ausgelöst.
    /// </summary>
    [Serializable]
    public class NotSupportedFrameworkException : FrameworkException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="NotSupportedFrameworkException"/>.
        /// </summary>
        public NotSupportedFrameworkException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedFrameworkException"/> class.
        /// </summary>
        /// <param name="id"><para><see cref="FrameworkException.Id"/>Exception message id</para>
        /// <para>Format: #[toolkit affect abbreviation]MSG[debug hex coded source file number][running number]</para>
        /// <para>Example: #I2AMSG9012-0001</para></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>        
        public NotSupportedFrameworkException([NotNull] string id, [NotNull] string message)
            : base(id, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedFrameworkException"/> class.
        /// </summary>
        /// <param name="info"><see cref="SerializationInfo"/>Serialization info.</param>
        /// <param name="context"><see cref="StreamingContext"/>Streaming context.</param>        
        protected NotSupportedFrameworkException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedFrameworkException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference,
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public NotSupportedFrameworkException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedFrameworkException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public NotSupportedFrameworkException([NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedFrameworkException"/> class.
        /// </summary>
        /// <param name="id"><para><see cref="FrameworkException.Id"/>Exception message id</para>
        /// <para>Format: #[toolkit affect abbreviation]MSG[debug hex coded source file number][running number]</para>
        /// <para>Example: #I2AMSG9012-0001</para></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="priority"><see cref="FrameworkException.Priority"/>Exception message priority</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference,
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public NotSupportedFrameworkException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(id, message, priority, innerException)
        {
        }

        #endregion
    }
}
