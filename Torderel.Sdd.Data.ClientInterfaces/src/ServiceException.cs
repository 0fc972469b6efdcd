using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Represents an exception that is runtime-critical in every case, example: Overload of the data server or network connection exceeded.
	/// </summary>
	[Serializable]
	public class ServiceException : Exception
	{
		/// <summary>
		/// Base type of UncriticalServiceException. A catch for ServiceException also catches the
		/// uncritical kind, so catch the derived type first when the two are handled differently.
		/// </summary>
		private string id;

		/// <summary>
		/// Initializes a new instance of the ServiceException class.
		/// </summary>
		public ServiceException()
		{
		}


		/// <summary>
		/// Initializes a new instance of the ServiceException class with a message and identifier.
		/// </summary>
		/// <param name="id">Id of the exception, see <see cref="Torderel.Sdd.ClientInterfaces.ServiceExceptionIds"/></param>
		/// <param name="message">Friendly message for the specific failure.</param>
		public ServiceException(string id, string message)
			: base(message)
		{
			// The message goes to the base Exception. The id is kept here and has no setter, so it
			// cannot change after construction.
			this.id = id;
		}


		/// <summary>
		/// Initializes a new instance of the ServiceException class with a message.
		/// </summary>
		/// <param name="message">Friendly message for the specific failure.</param>
		public ServiceException(string message)
			: base(message)
		{
		}


		/// <summary>
		/// Initializes a new instance of the ServiceException class with a message, an inner exception, and an identifier.
		/// </summary>
		/// <param name="id">Id of the exception, see <see cref="Torderel.Sdd.ClientInterfaces.ServiceExceptionIds"/></param>
		/// <param name="message">Friendly message for the specific failure.</param>
		/// <param name="innerException">Captured inner exception that should be preserved for logging.</param>
		public ServiceException(string id, string message, Exception innerException)
			: base(message, innerException)
		{
			// The inner exception is kept through the base constructor so that logging can still
			// reach the original failure.
			this.id = id;
		}


		/// <summary>
		/// Initializes a new instance of the ServiceException class with a message and an inner exception.
		/// </summary>
		/// <param name="message">Friendly message for the specific failure.</param>
		/// <param name="innerException">Captured inner exception that should be preserved for logging.</param>
		public ServiceException(string message, Exception innerException)
			: base(message, innerException)
		{
		}


		/// <summary>
		/// Initializes a new instance of the ServiceException class by deserializing all member data from the given serialization context.
		/// </summary>
		/// <param name="info">Serialized object data about the exception.</param>
		/// <param name="context">Contextual information about the source.</param>
		protected ServiceException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "ServiceException.Id")
				{
					this.id = entry.Value as string;
				}
			}
		}


		/// <summary>
		/// Obtains the error message from the SerializationInfo and StreamingContext.
		/// </summary>
		/// <param name="info">Serialized object data about the exception being thrown.</param>
		/// <param name="context">Contextual information about the source.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ServiceException.Id", this.id);
		}


		/// <summary>
		/// The identifier for this exception.
		/// </summary>
		/// <value>Id of the exception, see <see cref="Torderel.Sdd.Data.ClientInterfaces.ServiceExceptionIds"/>.</value>
		public string Id
		{
			// Null whenever a constructor without an id was used. Callers must handle a missing
			// id.
			get { return this.id; }
		}
	}


}
