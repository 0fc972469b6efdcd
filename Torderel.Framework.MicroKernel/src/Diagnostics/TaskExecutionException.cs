using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Von dieser Exception wird immer ein Programmierfehler ausgelöst.
    /// </summary>
    [Serializable]
    public class TaskExecutionException : FrameworkException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="TaskExecutionException"/>.
        /// </summary>
        public TaskExecutionException()
        {
            // Only the parameterless constructor and the overloads taking (message), (message,
            // inner) and (id, message) force low priority. The constructors that take an explicit
            // priority keep the caller's value, and the serialization constructor keeps what the
            // base restores.
            Priority = ExceptionMessagePriority.Low;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public TaskExecutionException([NotNull] string message)
            : base(message)
        {
            // Set after the base constructor runs, so this overrides any default priority the base
            // assigns.
            Priority = ExceptionMessagePriority.Low;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="info"><see cref="SerializationInfo"/>Serialization info.</param>
        /// <param name="context"><see cref="StreamingContext"/>Streaming context.</param>        
        protected TaskExecutionException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference,
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public TaskExecutionException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, innerException)
        {
            // The wrapped exception does not raise the priority, because this overload always
            // forces it to low.
            Priority = ExceptionMessagePriority.Low;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="id"><para><see cref="FrameworkException.Id"/>Exception message id</para>
        /// <para>Format: #[toolkit affect abbreviation]MSG[debug hex coded source file number][running number]</para>
        /// <para>Example: #I2AMSG9012-0001</para></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="priority"><see cref="FrameworkException.Priority"/>Exception message priority</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference,
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public TaskExecutionException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(id, message, priority, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="id"><para><see cref="FrameworkException.Id"/>Exception message id</para>
        /// <para>Format: #[toolkit affect abbreviation]MSG[debug hex coded source file number][running number]</para>
        /// <para>Example: #I2AMSG9012-0001</para></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="priority"><see cref="FrameworkException.Priority"/>Exception message priority</param>
        public TaskExecutionException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority)
            : base(id, message, priority)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskExecutionException"/> class.
        /// </summary>
        /// <param name="id"><para><see cref="FrameworkException.Id"/>Exception message id</para>
        /// <para>Format: #[toolkit affect abbreviation]MSG[debug hex coded source file number][running number]</para>
        /// <para>Example: #I2AMSG9012-0001</para></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public TaskExecutionException([NotNull] string id, [NotNull] string message)
            : base(id, message)
        {
            // Unlike the (id, message, priority) overload, this one pins the priority to low
            // instead of leaving the base default.
            Priority = ExceptionMessagePriority.Low;
        }

        #endregion
    }
}
