using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Exception that represents an aggregation of exceptions.
    /// </summary>
    [Serializable]
    [SuppressMessage(
        "Microsoft.Design",
        "CA1032:ImplementStandardExceptionConstructors")]
    public class RemoteServiceServerAggregateException : RemoteServiceServerException, IExceptionCollectionContainer
    {
        private readonly ICollection<Exception> exceptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceServerAggregateException"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="originalType">The original type.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="stackTrace">The stack trace.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="innerExceptions">The inner exceptions.</param>
        public RemoteServiceServerAggregateException(
            string id, string originalType, string message, string source, string stackTrace, ExceptionMessagePriority priority, ICollection<Exception> innerExceptions)
            : base(id, originalType, message, source, stackTrace, priority)
        {
            // Null inner exceptions become an empty list, so Exceptions never returns null and
            // callers can enumerate it without a check.
            this.exceptions = innerExceptions ?? new List<Exception>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceServerAggregateException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected RemoteServiceServerAggregateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.exceptions = (ICollection<Exception>)info.GetValue("Exceptions", typeof(List<Exception>)) ?? new List<Exception>();
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// The <paramref name="info">info</paramref> parameter is null.
        /// </exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The exceptions field is added to the serialization info together with the base
            // exception data.
            Guard.ArgumentNotNull(info, "info");
            base.GetObjectData(info, context);
            info.AddValue("Exceptions", new List<Exception>(this.exceptions), typeof(List<Exception>));
        }

        /// <summary>
        /// Gets the exceptions of the aggregate that could also be an aggregate exception.
        /// </summary>
        /// <value>The exceptions.</value>
        public ICollection<Exception> Exceptions
        {
            // The collection is returned without a copy, so callers see and can change the same
            // instance held by the exception.
            get { return this.exceptions; }
        }
    }
}
