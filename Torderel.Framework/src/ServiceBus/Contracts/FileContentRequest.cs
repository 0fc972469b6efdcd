namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Request for file content of the file
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class FileContentRequest : BusinessObject
	{
		/// <summary>
		/// Gets or sets the integration context.
		/// </summary>
		[DataMember]
		public object IntegrationContext { get; set; }

		/// <summary>
		/// Gets or sets the file content.
		/// </summary>
		[DataMember]
		public FileContent Content { get; set; }
	}
}
