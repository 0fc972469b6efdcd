namespace Torderel.VGS.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Process change shown in the grid. UniqueID is hidden from display but still written to the
    /// XML.
    /// </summary>
    [XmlType("prozessaenderung")]
    public class EmployeeProcessModification : IEmployeeProcessModification
    {
        /// <summary>
        /// eindeutige ID des Prozesses
        /// </summary>
        [XmlElement("uniqueid")]
        [Browsable(false)]
        public string UniqueID { get; set; }
        
        /// <summary>
        /// Name des Prozesses
        /// </summary>
        [DisplayName("Prozess")]
        [XmlElement("name")]
        public string ProcessName { get; set; }

        /// <summary>
        /// letzte Änderung des Prozesswertes
        /// </summary>
        [DisplayName("letzte Änderung durch Mitarbeiter")]
        [XmlElement("datum")]
        public DateTime Aenderungsdatum { get; set; }
    }
}
