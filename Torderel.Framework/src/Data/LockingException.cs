using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
 
namespace Torderel.Framework.Data
{
	/// <summary>
	/// Represents an exception thats occured during locking data objects.
	/// </summary>
	#pragma warning disable 618
	[Serializable]
	#pragma warning restore 618
	public class LockingException : FrameworkException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LockingException(): base()
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
		public LockingException([NotNull]string message): base(message)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
		/// <param name="priority"></param>
		public LockingException([NotNull]string message, ExceptionMessagePriority priority): base(message, priority)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected LockingException([NotNull]SerializationInfo info, StreamingContext context): base(info, context)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public LockingException([NotNull]string message, [NotNull]Exception innerException): base(message, innerException)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
		/// <param name="priority"></param>
		/// <param name="innerException"></param>
		public LockingException([NotNull]string message, ExceptionMessagePriority priority, [NotNull]Exception innerException): base(message, priority, innerException)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id"></param>
		/// <param name="message"></param>
		public LockingException([NotNull]string id, [NotNull]string message): base(id, message)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id"></param>
		/// <param name="message"></param>
		/// <param name="priority"></param>
		public LockingException([NotNull]string id, [NotNull]string message, ExceptionMessagePriority priority): base(id, message, priority)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id"></param>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public LockingException([NotNull]string id, [NotNull]string message, [NotNull]Exception innerException): base(id, message, innerException)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id"></param>
		/// <param name="message"></param>
		/// <param name="priority"></param>
		/// <param name="innerException"></param>
		public LockingException([NotNull]string id, [NotNull]string message, ExceptionMessagePriority priority, [NotNull]Exception innerException): base(id, message, priority, innerException)
		{}
	}
}
