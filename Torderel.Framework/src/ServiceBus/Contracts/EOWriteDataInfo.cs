namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Information fr einen Schreibvorgang.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class EOWriteDataInfo : BusinessObject
	{
		private EOCustomDataCollection customDataCollection = new EOCustomDataCollection();

		/// <summary>
		/// Vertragsidentifikator fr den Schreibvorgang. Wird verwendet zur Zuordnung zu
		/// einem Minihost. Wird in den meisten Fllen nicht bentigt.
		/// </summary>
		[DataMember]
		public string ContractIdentifier { get; set; }

		/// <summary>
		/// Ordnungsbegriff des zu ndernden Auftrags
		/// .
		/// <code>
		/// Periode - Unternehmenseigene Id - Auftragsart - Sachgebiet - Mandanten-ZM_ID - Firmen-Id
		/// -Betriebsnummer - Periodenart - SBUnternehmenEigene Id[order]</code> .
		/// </summary>
		[DataMember]
		public string DataEnvironmentIdentifier { get; set; }

		/// <summary>
		/// Name der Services-Methode.
		/// *_ERFASSUNG.
		/// </summary>
		[DataMember]
		public string ElementName { get; set; }

		/// <summary>
		/// XPath , um die zu ndernden Daten zu ermitteln.
		/// </summary>
		[DataMember]
		public string Filter { get; set; }

		/// <summary>
		/// Zu schreibende Daten (*_ERFASSUNG-XML).
		/// </summary>
		[DataMember]
		public string Data { get; set; }

		/// <summary>
		/// Optionale CustomData als Hilfe fr Cloud-EO.NET
		/// </summary>
		[DataMember]
		public EOCustomDataCollection CustomData
		{
			// Recreated lazily because the setter accepts null and deserialization may leave the
			// field unset; the getter therefore never returns null.
			get
			{
				if ( this.customDataCollection == null )
				{
					this.customDataCollection = new EOCustomDataCollection();
				}
				return this.customDataCollection;
			}

			set { this.customDataCollection = value; }
		}
	}
}
