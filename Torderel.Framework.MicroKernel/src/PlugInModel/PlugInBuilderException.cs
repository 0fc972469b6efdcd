using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   Exception that is thrown when one or more plug-ins could not be built up.
    ///   It collects all exceptions that occurred while building the plug-ins.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{Message} - {Exceptions?.Count} inner exception(s)")]
    public class PlugInBuilderException : PlugInException, IExceptionCollectionContainer
    {
        /// <summary>
        /// This name is the serialization key; it has to match in GetObjectData and in the
        /// deserializing constructor.
        /// </summary>
        private const string ExceptionsName = "Exceptions";

        /// <summary>
        /// Stays null when the exception was created by any constructor other than the two that
        /// take a collection.
        /// </summary>
        [CanBeNull]
        private readonly List<Exception> exceptions;

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        public PlugInBuilderException()
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PlugInBuilderException([NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="priority">The message priority.</param>
        public PlugInBuilderException([NotNull] string message, ExceptionMessagePriority priority)
            : base(message, priority)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class with serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected PlugInBuilderException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Guard.ArgumentNotNull(info, "info");
            // Reads back the list that GetObjectData stored, which may be null.
            exceptions = (List<Exception>)info.GetValue(ExceptionsName, typeof(List<Exception>));
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PlugInBuilderException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="priority">The message priority.</param>
        /// <param name="innerException">The inner exception.</param>
        public PlugInBuilderException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(message, priority, innerException)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="message">The message.</param>
        public PlugInBuilderException(string id, string message)
            : base(id, message)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="message">The message.</param>
        /// <param name="priority">The message priority.</param>
        public PlugInBuilderException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority)
            : base(id, message, priority)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PlugInBuilderException([NotNull] string id, [NotNull] string message, [NotNull] Exception innerException)
            : base(id, message, innerException)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="id">The message id.</param>
        /// <param name="message">The message.</param>
        /// <param name="priority">The message priority.</param>
        /// <param name="innerException">The inner exception.</param>
        public PlugInBuilderException([NotNull] string id,
                                      [NotNull] string message,
                                      ExceptionMessagePriority priority,
                                      [NotNull] Exception innerException)
            : base(id, message, priority, innerException)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="exceptions">The collected exceptions.</param>
        public PlugInBuilderException(ICollection<Exception> exceptions)
            : base(Resources.PlugIn_TracePlugInBuildExceptions)
        {
            // The collection is copied, so changes the caller makes afterwards do not show in this
            // exception. A null collection throws here.
            this.exceptions = new List<Exception>(exceptions);
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="PlugInBuilderException" /> class.
        /// </summary>
        /// <param name="priority">The message priority.</param>
        /// <param name="exceptions">The collected exceptions.</param>
        public PlugInBuilderException(ExceptionMessagePriority priority, [NotNull] ICollection<Exception> exceptions)
            : base(Resources.PlugIn_TracePlugInBuildExceptions, priority)
        {
            this.exceptions = new List<Exception>(exceptions);
        }

        /// <summary>
        ///   Gets the collected exceptions.
        /// </summary>
        /// <value>
        ///   A read-only collection of the exceptions or <c>null</c> if none were collected.
        /// </value>
        public ICollection<Exception> Exceptions
        {
            get
            {
                // Returns a read-only wrapper, so callers cannot change the collected list.
                if (exceptions != null)
                {
                    return exceptions.AsReadOnly();
                }
                return null;
            }
        }

        /// <summary>
        ///   Sets the serialization info with the data about the exception.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Guard.ArgumentNotNull(info, "info");
            // The list is added before the base data and may be null; the deserializing
            // constructor reads it back under the same key.
            info.AddValue(ExceptionsName, exceptions);
            base.GetObjectData(info, context);
        }
    }
}
