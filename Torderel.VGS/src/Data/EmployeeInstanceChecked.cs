namespace Torderel.VGS.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Instance an employee has finished, with the date of the last change as the grid column.
    /// </summary>
    [XmlType("instanzabgearbeitet")]
    public class EmployeeInstanceChecked : EmployeeInstanceBase, IEmployeeInstanceChecked
    {
        /// <summary>
        /// letzte Änderung der Checklisteninstanz
        /// </summary>
        [DisplayName("letztes Datum")]
        [XmlElement("aenderungsdatum")]
        public DateTime Aenderungsdatum { get; set; }
    }
}
