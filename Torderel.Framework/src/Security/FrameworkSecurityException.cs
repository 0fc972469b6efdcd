using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Exception class for Soft-Failure of the Security Framework
    /// </summary>
    [Serializable]
    public class FrameworkSecurityException : FrameworkException
    {
        #region Constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public FrameworkSecurityException() 
        {
        }

        /// <summary>
        /// default constructor for serialization
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        protected FrameworkSecurityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// constructor with given message
        /// </summary>
        public FrameworkSecurityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// constructor with given message and inner exception
        /// </summary>
        public FrameworkSecurityException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        /// <summary>
        /// constructor with given message and priority
        /// </summary>
        public FrameworkSecurityException(string message, ExceptionMessagePriority priority):
            base(message, priority)
        {
        }

        /// <summary>
        /// constructor with given id, message and priority
        /// </summary>
        public FrameworkSecurityException(string id, string message, ExceptionMessagePriority priority) :
            base(id, message, priority)
        {
        }
        #endregion
    }
}
