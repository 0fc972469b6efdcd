/*
 * Maps one row of the process search result to XML. Each property becomes a child element of
 * prozesssuche, named in German by its XmlElement attribute. A property can therefore be renamed
 * without touching the XML, while changing an element name changes the exchanged format.
 */
namespace Torderel.VGS.Data
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// One search hit: the process, the process point and the function that matched, with flags
    /// telling in which field the term was found.
    /// </summary>
    [XmlType("prozesssuche")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class ProcessSearch : IProcessSearch
    {
        [XmlElement("id")]
        public int ProcessID { get; set; }

        [XmlElement("version")]
        public int Version { get; set; }

        [XmlElement("status")]
        public int Status { get; set; }

        [XmlElement("name")]
        public string ProcessName { get; set; }

        /// <summary>
        /// The dates are plain DateTime, so a hit whose XML lacks one of them holds
        /// DateTime.MinValue after deserialization.
        /// </summary>
        [XmlElement("anlagedatum")]
        public DateTime AnlageDatum { get; set; }

        [XmlElement("aenderungsdatum")]
        public DateTime AenderungDatum { get; set; }

        /// <summary>
        /// The changing employee comes as both number and name; an absent aenderungmanr
        /// deserializes as 0.
        /// </summary>
        [XmlElement("aenderungmanr")]
        public int AenderungMitarbeiterNummer { get; set; }

        [XmlElement("aenderungmaname")]
        public string AenderungMitarbeiterName { get; set; }

        /// <summary>
        /// The four FindIn values are ints, so the XML carries them as numbers rather than true or
        /// false.
        /// </summary>
        [XmlElement("findindetail")]
        public int FindInDetail { get; set; }

        [XmlElement("findinzielnutzen")]
        public int FindInZielNutzen { get; set; }

        [XmlElement("findinverknuepfung")]
        public int FindInVerknuepfung { get; set; }

        [XmlElement("findinzustaendigkeit")]
        public int FindInZustaendigkeit { get; set; }

        /// <summary>
        /// The process-point and function fields are all strings, the Nummer included; an absent
        /// element leaves the property null.
        /// </summary>
        [XmlElement("prozesspunktuniqueid")]
        public string ProzesspunktUniqueId { get; set; }

        [XmlElement("prozesspunktnummer")]
        public string ProzesspunktNummer { get; set; }

        [XmlElement("prozesspunktbezeichnung")]
        public string ProzesspunktBezeichnung { get; set; }

        [XmlElement("funktionkuerzel")]
        public string FunktionKuerzel { get; set; }

        [XmlElement("funktionbezeichnung")]
        public string FunktionBezeichnung { get; set; }

        [XmlElement("funktionkey")]
        public string FunktionKey { get; set; }
    }
}
