using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Will be thrown if application cannot give access.
    /// </summary>
    [Serializable]
    public class ApplicationAccessDeniedException : FrameworkException
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ApplicationAccessDeniedException() { }

        /// <summary>
        /// Constructor. Creates an exception.
        /// </summary>
        /// <param name="message">Error Message.</param>
        public ApplicationAccessDeniedException(string message) : base(message) { }

        /// <summary>
        /// Constructor. Creates an exception.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="innerException">Inner exception.</param>
        public ApplicationAccessDeniedException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor. Creates an exception.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Stream context.</param>
        // This constructor is needed for serialization.
        protected ApplicationAccessDeniedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
