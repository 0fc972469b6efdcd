using System;
using Torderel.Framework.Diagnostics;
using System.Runtime.Serialization;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Used to throw exceptions in the context of licensing
    /// </summary>
    [Serializable]
    public class LicensingException : FrameworkException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public LicensingException()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public LicensingException([NotNull] String message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="priority">Message Priority</param> 
        public LicensingException([NotNull] String message, ExceptionMessagePriority priority)
            : base(message, priority)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">SerializationInfo instance</param>
        /// <param name="context">StreamingContext instance</param>
        protected LicensingException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception of this one</param>
        public LicensingException([NotNull] String message, [NotNull] System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="priority">Message Priority</param> 
        /// <param name="innerException">Inner exception of this one</param>
        public LicensingException([NotNull] String message, ExceptionMessagePriority priority, [NotNull] System.Exception innerException)
            : base(message, priority, innerException)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="message">Message</param>
        public LicensingException([NotNull] String id, [NotNull] String message)
            : base(id, message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="message">Message</param>
        /// <param name="priority">Message Priority</param> 
        public LicensingException([NotNull] String id, [NotNull] String message, ExceptionMessagePriority priority)
            : base(id, message, priority)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception of this one</param>
        public LicensingException([NotNull] String id, [NotNull] String message, [NotNull] System.Exception innerException)
            : base(id, message, innerException)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param> 
        /// <param name="message">Message</param>
        /// <param name="priority">Message Priority</param> 
        /// <param name="innerException">Inner exception of this one</param>
        public LicensingException([NotNull] String id, [NotNull] String message, ExceptionMessagePriority priority, [NotNull] System.Exception innerException)
            : base(id, message, priority, innerException)
        {
        }
        #endregion
    }
}
