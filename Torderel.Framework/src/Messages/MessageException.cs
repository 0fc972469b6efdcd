using System;
using Torderel.Framework.Diagnostics;
using System.Runtime.Serialization;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Used to throw exceptions in the context of the Message Model
    /// </summary>
    [Serializable]
    public class MessageException : FrameworkException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MessageException()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public MessageException(string message)
            : base(message)
        {
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="priority">Message Priority</param> 
		public MessageException(string message, ExceptionMessagePriority priority)
			: base(message, priority)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">SerializationInfo instance</param>
		/// <param name="context">StreamingContext instance</param>
		protected MessageException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception of this one</param>
        public MessageException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="priority">Message Priority</param> 
		/// <param name="innerException">Inner exception of this one</param>
		public MessageException(string message, ExceptionMessagePriority priority, System.Exception innerException)
			: base(message, priority, innerException)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="message">Message</param>
		public MessageException(string id, string message)
			: base(id, message)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="message">Message</param>
		/// <param name="priority">Message Priority</param> 
		public MessageException(string id, string message, ExceptionMessagePriority priority)
			: base(id, message, priority)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="message">Message</param>
		/// <param name="innerException">Inner exception of this one</param>
		public MessageException(string id, string message, System.Exception innerException)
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
		public MessageException(string id, string message, ExceptionMessagePriority priority, System.Exception innerException)
			: base(id, message, priority, innerException)
		{
		}
	}
}
