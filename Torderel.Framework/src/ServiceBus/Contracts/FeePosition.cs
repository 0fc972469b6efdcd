namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a position in the order entry process.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class FeePosition : BusinessObject
	{

		/// <summary>
		/// Starts out as an empty list, but the setter accepts null.
		/// </summary>
		private IList<FactorOfMatter> factors = new List<FactorOfMatter>();

		/// <summary>
		/// AdditionalInformations has no DataMember, so these entries are not serialized and are
		/// lost across the bus.
		/// </summary>
		private IDictionary<string, string> additionalInformations = new Dictionary<string, string>();

		/// <summary>
		/// Gets or sets the matterId
		/// </summary>
		[DataMember]
		public string MatterId { get; set; }

		/// <summary>
		/// Gets or sets the note
		/// </summary>
		[DataMember]
		public string Note { get; set; }

		/// <summary>
		/// Gets or sets the note type
		/// </summary>
		[DataMember]
		public uint? NoteType { get; set; }

		/// <summary>
		/// Gets or sets the date of notice
		/// </summary>
		[DataMember]
		public DateTime DateOfNotice { get; set; }

		/// <summary>
		/// Gets or sets the month
		/// </summary>
		[DataMember]
		public uint? Month { get; set; }

		/// <summary>
		/// Gets or sets the object number
		/// </summary>
		[DataMember]
		public uint? ObjectNumber { get; set; }

		/// <summary>
		/// Gets or sets the annotation
		/// </summary>
		[DataMember]
		public string Annotation { get; set; }

		/// <summary>
		/// Gets true if it is a order (legacy name: draft) otherwise false
		/// </summary>
		[DataMember]
		public bool? IsPositionPredecessor { get; set; }

		/// <summary>
		/// Gets true if the costs are incomplete otherwise false
		/// </summary>
		[DataMember]
		public bool? IsIncomplete { get; set; }

		/// <summary>
		/// Gets or sets the value of matter
		/// </summary>
		[DataMember]
		public decimal? ValueOfMatter { get; set; }

		/// <summary>
		/// Gets or sets the matterss
		/// </summary>
		[DataMember]
		public IList<FactorOfMatter> Factors
		{
			get { return this.factors; }
			set { this.factors = value; }
		}

		/// <summary>
		/// Gets or sets the additional informations.
		/// </summary>
		public IDictionary<string, string> AdditionalInformations
		{
			get { return this.additionalInformations; }
			set { this.additionalInformations = value; }
		}
	}
}
