using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Message type to acknowledge the reception of a request.
	/// </summary>
	[DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
	[DsbContractType(typeof(Acknowledgement))]
	[DsbKnownType]
	public class Acknowledgement : Identification
	{
		/// <summary>
		/// Gets the exception caught during (KeepAlive) processing, if any.
		/// </summary>
		/// <value>The caught exception.</value>
		[CanBeNull]
		public Exception CaughtException { get; private set; }

		/// <summary>
		/// Only MessageType is marked as a data member here; CaughtException is not serialized and
		/// is available only on the side that created the instance.
		/// </summary>
		[DataMember]
		public AcknowledgeType MessageType { get; set; }

		public Acknowledgement(string ticketId, string sessionId, String processName)
			: base(ticketId, sessionId, processName)
		{
		}

		/// <summary>
		/// Carries a caught exception alongside the ticket for local handling without sending it
		/// over the wire.
		/// </summary>
		public Acknowledgement(string ticketId, string sessionId, String processName, Exception caughtException)
			: base(ticketId, sessionId, processName)
		{
			CaughtException = caughtException;
		}

		/// <summary>
		/// Based on the current Ticket a notification is created.
		/// </summary>
		[NotNull]
		public Notification CreateNotification(NotificationType type, string message)
		{
			// The notification reuses this acknowledgement's ticket, session and process name so
			// it routes to the same request.
			return new Notification(Ticket, SessionId, ProcessName) { MessageType = type, Message = message};
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "Acknowledgment: Message={0}, Type={1}", Message, MessageType);
		}
	}
}
