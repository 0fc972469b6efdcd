namespace Torderel.VGS.Data
{
    using System;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Entry for the converter. Each number of 0 or less counts as unset and is left out of the
    /// XML.
    /// </summary>
    [XmlType("converteritem")]
    public class ConverterItem : IConverterItem
    {
        /// <summary>
        /// Guid - Temporäre Guid
        /// </summary>
        [XmlElement("uniqueid")]
        public string Guid { get; set; }

        /// <summary>
        /// VGSID des Datensatzes
        /// </summary>
        [XmlElement("id")]
        public int ID { get; set; }

        /// <summary>
        /// IDs of 0 are new records and are not sent.
        /// </summary>
        public bool ShouldSerializeID()
        {
            return this.ID > 0;
        }

        /// <summary>
        /// AuftragsNummer des Mandanten oder der Auftragscheckliste
        /// </summary>
        [XmlElement("auftragsnummer")]
        public int Auftragsnummer { get; set; }

        public bool ShouldSerializeAuftragsnummer()
        {
            return this.Auftragsnummer > 0;
        }

        /// <summary>
        /// Anlagedatum Jahr
        /// </summary>
        [XmlElement("anlagejahr")]
        public int Anlagejahr { get; set; }

        public bool ShouldSerializeAnlagejahr()
        {
            return this.Anlagejahr > 0;
        }

        /// <summary>
        /// Anlagedatum Monat
        /// </summary>
        [XmlElement("anlagemonat")]
        public int Anlagemonat { get; set; }

        public bool ShouldSerializeAnlagemonat()
        {
            return this.Anlagemonat > 0;
        }

        /// <summary>
        /// AuftragsId
        /// </summary>
        [XmlElement("aufid")]
        public int AuftragsID { get; set; }

        public bool ShouldSerializeAuftragsID()
        {
            return this.AuftragsID > 0;
        }

        /// <summary>
        /// Teilauftragsid
        /// </summary>
        [XmlElement("taid")]
        public int TeilauftragsID { get; set; }

        public bool ShouldSerializeTeilauftragsID()
        {
            return this.TeilauftragsID > 0;
        }

        /// <summary>
        /// Name der Instanz für die Anzeige im Frontend
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// Typ der Instanz (Mandnat - 1, AktenNr - 2, SB - 3)
        /// </summary>
        [XmlElement("type")]
        public int? Type { get; set; }

        /// <summary>
        /// Null and values of 0 or less are not written.
        /// </summary>
        public bool ShouldSerializeType()
        {
            return this.Type.HasValue && this.Type > 0;
        }
    }
}
