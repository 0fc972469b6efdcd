using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
	/// <summary>
	/// vorzeitige Vorbelegung
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class InitialProductivity : Productivity
	{
		/// <summary>
		/// Liste der Ziel-Produktivwerte
		/// </summary>
		[DataMember]
		public IList<TargetProductivity> TargetProductivities
		{
			get { return this._list; }
			// Any IList that is not a List<TargetProductivity> is copied into a new list.
			set { this._list = value as List<TargetProductivity> ?? ( value == null ? null : new List<TargetProductivity>( value ) ); }
		}

		/// <summary>
		/// The private field is the serialized member; the property is also marked, so the list is
		/// carried twice.
		/// </summary>
		[DataMember]
		private List<TargetProductivity> _list;

		/// <summary>
		/// Initializes a new instance of the <see cref="InitialProductivity"/> class.
		/// </summary>
		public InitialProductivity()
		{
			// Redundant with the next line; both leave an empty list in place.
			this.TargetProductivities = new List<TargetProductivity>();
			this._list = new List<TargetProductivity>();
		}
	}
}
