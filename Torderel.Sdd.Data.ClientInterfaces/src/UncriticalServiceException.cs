using System;
using System.Runtime.Serialization;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Represents a service exception that is not runtime-critical.
	/// </summary>
	[Serializable]
	public class UncriticalServiceException : ServiceException
	{
		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class.
		/// </summary>
		public UncriticalServiceException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class with a message.
		/// </summary>
		/// <param name="message">Friendly message for the specific failure.</param>
		public UncriticalServiceException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class with a message and identifier.
		/// </summary>
		/// <param name="id">Id of the exception.</param>
		/// <param name="message">Friendly message for the specific failure.</param>
		public UncriticalServiceException(string id, string message)
			: base(id, message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class with a message and an inner exception.
		/// </summary>
		/// <param name="message">Friendly message for the specific failure.</param>
		/// <param name="innerException">Captured inner exception that should be preserved for logging.</param>
		public UncriticalServiceException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class with a message, an inner exception, and an identifier.
		/// </summary>
		/// <param name="id">Id of the exception.</param>
		/// <param name="message">Friendly message for the specific failure.</param>
		/// <param name="innerException">Captured inner exception that should be preserved for logging.</param>
		public UncriticalServiceException(string id, string message, Exception innerException)
			: base(id, message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the UncriticalServiceException class by deserializing all member data from the given serialization context.
		/// </summary>
		/// <param name="info">Serialized object data about the exception.</param>
		/// <param name="context">Contextual information about the source.</param>
		protected UncriticalServiceException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
