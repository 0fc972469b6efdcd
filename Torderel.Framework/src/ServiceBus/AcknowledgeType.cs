using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Diese Enumeration legt die möglichen ticketexklusiven Statusmeldungen des ServiceBus fest.
	/// </summary>
	[DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
	public enum AcknowledgeType
	{
		/// <summary>
		/// Das Ticket ist in keinem Status. Dies darf nie auftreten.
		/// </summary>
		[EnumMember]
		None,
		/// <summary>
		/// Das Ticket wurde akzeptiert.
		/// </summary>
		[EnumMember]
		Accepted,
		/// <summary>
		/// Das Ticket wurde verweigert.
		/// </summary>
		[EnumMember]
		Denied
	}
}
