namespace Torderel.VGS.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Instance an employee has created, with the creation date as the grid column.
    /// </summary>
    [XmlType("instanzanlage")]
    public class EmployeeInstanceCreation : EmployeeInstanceBase, IEmployeeInstanceCreation
    {
        /// <summary>
        /// Anlagedatum der Checklisteninstanz
        /// </summary>
        [DisplayName("Anlagedatum")]
        [XmlElement("anlagedatum")]
        public DateTime Anlagedatum { get; set; }
    }
}
