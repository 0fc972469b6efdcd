namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Financial account belonging to a factor of a matter.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class FinancialAccount : BusinessObject
	{
		/// <summary>
		/// Gets or sets the account number.
		/// </summary>
		[DataMember]
		public uint? AccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the account name.
		/// </summary>
		[DataMember]
		public string AccountName { get; set; }

		/// <summary>
		/// Gets or sets the account value.
		/// </summary>
		[DataMember]
		public decimal? AccountValue { get; set; }
	}
}
