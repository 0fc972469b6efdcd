namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	/// <summary>
	/// Factor of a matter with its financial accounts.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class FactorOfMatter : BusinessObject
	{
		/// <summary>
		/// No initializer, so FinancialAccounts is null until it is set or deserialized; callers
		/// must check for null before enumerating.
		/// </summary>
		private IList<FinancialAccount> financialAccounts;

		/// <summary>
		/// Gets or sets the factor name.
		/// </summary>
		[DataMember]
		public string FactorName { get; set; }

		/// <summary>
		/// Gets or sets the factor value.
		/// </summary>
		[DataMember]
		public decimal FactorValue { get; set; }

		/// <summary>
		/// Gets or sets the financialAccounts.
		/// </summary>
		[DataMember]
		public IList<FinancialAccount> FinancialAccounts
		{
			get { return this.financialAccounts; }
			set { this.financialAccounts = value; }
		}
	}
}
