using System;
using Torderel.Framework.Diagnostics;
using System.Runtime.Serialization;

namespace Torderel.Framework.ResourceDataModel
{
   /// <summary>
    /// Used to throw exceptions in the context of the ResourceDataModel
    /// </summary>
    [Serializable]
    public class ResourceDataException : FrameworkException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ResourceDataException()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public ResourceDataException([NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">SerializationInfo instance</param>
        /// <param name="context">StreamingContext instance</param>
        protected ResourceDataException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception of this one</param>
        public ResourceDataException([NotNull] string message, [NotNull] System.Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }
}
