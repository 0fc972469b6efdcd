using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{

    /// <summary>
    /// Represents errors that occur during configuration.
    /// </summary>
    [Serializable]
    public class ConfigurationException
        : FrameworkException
    {
        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        public ConfigurationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public ConfigurationException( [NotNull] string message )
            : base( message )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="priority">The priority of the message.</param>
        public ConfigurationException( [NotNull] string message, ExceptionMessagePriority priority )
            : base( message, priority )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/> that holds the serialized object data about the exception
        /// being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/> that contains contextual information about the source or
        /// destination.
        /// </param>
        protected ConfigurationException( [NotNull] SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter
        /// is not a null reference, the current exception is raised in a catch block that handles the
        /// inner exception.
        /// </param>
        public ConfigurationException( [NotNull] string message, [NotNull] Exception innerException )
            : base( message, innerException )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="priority">The priority of the message.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter
        /// is not a null reference, the current exception is raised in a catch block that handles the
        /// inner exception.
        /// </param>
        public ConfigurationException( [NotNull] string message, ExceptionMessagePriority priority,
            [NotNull] Exception innerException )
            : base( message, priority, innerException )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="id">The id of the message that describes the error.</param>
        /// <param name="message">A message that describes the error.</param>
        public ConfigurationException( [NotNull] string id, [NotNull] string message )
            : base( id, message )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="id">The id of the message that describes the error.</param>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="priority">The priority of the message.</param>
        public ConfigurationException( [NotNull] string id, [NotNull] string message,
            ExceptionMessagePriority priority )
            : base( id, message, priority )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="id">The id of the message that describes the error.</param>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter
        /// is not a null reference, the current exception is raised in a catch block that handles the
        /// inner exception.
        /// </param>
        public ConfigurationException( [NotNull] string id, [NotNull] string message,
            [NotNull] Exception innerException )
            : base( id, message, innerException )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationException"/> class.
        /// </summary>
        /// <param name="id">The id of the message that describes the error.</param>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="priority">The priority of the message.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter
        /// is not a null reference, the current exception is raised in a catch block that handles the
        /// inner exception.
        /// </param>
        public ConfigurationException( [NotNull] string id, [NotNull] string message,
            ExceptionMessagePriority priority,
            [NotNull] Exception innerException )
            : base( id, message, priority, innerException )
        {
        }

        #endregion
    }
}
