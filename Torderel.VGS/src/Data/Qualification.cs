namespace Torderel.VGS.Data
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Qualifikation (required skill) of a process point, as exchanged in XML.
    /// </summary>
    [XmlType("qualifikation")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class Qualification : IQualification
    {
        [XmlElement("id")]
        [Browsable(false)]
        public int QualificationID { get; set; }

        [XmlElement("bezeichnung")]
        [DisplayName("Bezeichnung")]
        public string QualificationName { get; set; }

        [XmlElement("beschreibung")]
        [DisplayName("Beschreibung")]
        public string QualificationDescription { get; set; }

        [XmlElement("kuerzel")]
        [DisplayName("Kürzel")]
        public string QualificationShortName { get; set; }

        [XmlElement("aktivkz")]
        [Browsable(false)]
        public int QualificationAktivKZ { get; set; }

        /// <summary>
        /// Text form of the numeric flag for the grid (1 = active).
        /// </summary>
        [XmlIgnore]
        [DisplayName("Aktiv")]
        public string DisplayQualificationAktivKZ => QualificationAktivKZ == 1 ? "Ja" : "Nein";

        [XmlElement("verwendetkz")]
        [Browsable(false)]
        public int QualificationUsedKZ { get; set; }
    }
}
