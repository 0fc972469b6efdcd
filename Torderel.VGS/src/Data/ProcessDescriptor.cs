/*
 * Read-only grid row for one process version. The raw XML fields are hidden from the grid with
 * Browsable(false). They are shown instead through computed columns: a status text, and the
 * employees formatted as number plus name. DisplayName gives the column headers, and the computed
 * columns are not written to XML.
 */
namespace Torderel.VGS.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Grid row of one process version.
    /// </summary>
    [XmlType("prozessdescriptor")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class ProcessDescriptor : IProcessDescriptor
    {
        /// <summary>
        /// Hidden from the grid but kept to identify the row.
        /// </summary>
        [XmlElement("id")]
        [Browsable(false)]
        public int ProcessID { get; set; }

        [XmlElement("uniqueid")]
        [Browsable(false)]
        public string UniqueID { get; set; }

        [XmlElement("version")]
        [DisplayName("Version")]
        public int Version { get; set; }

        [XmlElement("status")]
        [Browsable(false)]
        public int Status { get; set; }

        /// <summary>
        /// Status 1 is the released version, any other one is in work.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Status")]
        public string DisplayStatus => Status == 1 ? "Freigegeben" : "In Arbeit";

        [XmlElement("name")]
        [Browsable(false)]
        public string ProcessName { get; set; }

        [XmlElement("kommentar")]
        [DisplayName("Kommentar")]
        public string Kommentar { get; set; }

        [XmlElement("anlagemaidentifier")]
        [Browsable(false)]
        public string MitarbeiterIdentifierAnlage { get; set; }

        /// <summary>
        /// Nullable, so a missing anlagemanr element leaves it null and FormatEmployee shows only
        /// the name.
        /// </summary>
        [XmlElement("anlagemanr")]
        [Browsable(false)]
        public int? MitarbeiterNummerAnlage { get; set; }

        [XmlElement("anlagemaname")]
        [Browsable(false)]
        public string MitarbeiterNameAnlage { get; set; }

        /// <summary>
        /// Recomputed on every read from the number and name of the creating employee.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Mitarbeiter Anlage")]
        public string MitarbeiterAnlage => FormatEmployee(MitarbeiterNummerAnlage, MitarbeiterNameAnlage);

        [XmlElement("aenderungmaidentifier")]
        [Browsable(false)]
        public string MitarbeiterIdentifierAenderung { get; set; }

        [XmlElement("aenderungmanr")]
        [Browsable(false)]
        public int? MitarbeiterNummerAenderung { get; set; }

        [XmlElement("aenderungmaname")]
        [Browsable(false)]
        public string MitarbeiterNameAenderung { get; set; }

        /// <summary>
        /// Recomputed on every read from the number and name of the employee who made the change.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Mitarbeiter Änderung")]
        public string MitarbeiterAenderung => FormatEmployee(MitarbeiterNummerAenderung, MitarbeiterNameAenderung);

        /// <summary>
        /// Nullable, so a row without a change date shows an empty cell.
        /// </summary>
        [XmlElement("aenderungsdatum")]
        [DisplayName("Änderungsdatum")]
        public DateTime? ChangeDate { get; set; }

        [XmlElement("anlagedatum")]
        [DisplayName("Anlagedatum")]
        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// Read from XML but hidden from the grid.
        /// </summary>
        [XmlElement("sichtbarkz")]
        [Browsable(false)]
        public short SichtbarKZ { get; set; }

        private static string FormatEmployee(int? number, string name)
        {
            // A null number returns the name as it is, even if it is null. Number 42 with name "A"
            // gives "42 A"; 42 with a null name gives "42 ", which Trim turns into "42".
            return number == null ? name : $"{number} {name}".Trim();
        }
    }
}
