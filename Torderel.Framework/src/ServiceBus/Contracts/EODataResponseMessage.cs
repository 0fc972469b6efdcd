namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// Liste der ResponseMessages der Echtdatenbibliothek.
	/// </summary>
	[System.Serializable]
	[CollectionDataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	public class EODataResponseMessageCollection : Collection<EODataResponseMessage>
	{
	}

	/// <summary>
	/// ResponseMessage der Echtdatenbibliothek.
	/// </summary>
	[System.Serializable]
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	public class EODataResponseMessage
	{
		/// <summary>
		/// Nachricht.
		/// </summary>
		[DataMember]
		public string Message { get; set; }

		/// <summary>
		/// Art der Nachricht.
		/// </summary>
		[DataMember]
		public string MessageType { get; set; }

		/// <summary>
		/// ZM_ID.
		/// </summary>
		[DataMember]
		public string Id { get; set; }
	}
}
