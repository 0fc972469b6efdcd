/*
 * Carries the working state of a process point for XML exchange. It holds who worked on it, the
 * planned date and planned employee, the resubmission date, a typed value with an optional value
 * list, and free details. The details and the plan and resubmission parts each have a short
 * ...VisibleKZ property of their own beside them.
 */
namespace Torderel.VGS.Data
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;

    /// <summary>
    /// Arbeitsstand eines Prozesspunkts (firmeninterne Info), as exchanged in XML.
    /// </summary>
    [XmlType("bearbeitungsstand")]
    public class WorkingState : IWorkingState
    {
        [XmlElement("anmerkung")]
        public string Annotation { get; set; }

        [XmlElement("details")]
        public string DetailsValue { get; set; }

        /// <summary>
        /// Written as a detailsliste element with one wert child per entry; the list is declared
        /// only for string entries.
        /// </summary>
        [XmlArray("detailsliste")]
        [XmlArrayItem("wert", typeof(string))]
        public ArrayList DetailsValueList { get; set; }

        [XmlElement("detailssichtbarkz")]
        public short DetailsVisibleKZ { get; set; }

        [XmlElement("maname")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Employee numbers are plain ints, so an absent manr or planmanr deserializes as 0.
        /// </summary>
        [XmlElement("manr")]
        public int EmployeeNumber { get; set; }

        [XmlElement("makurzname")]
        public string EmployeeShortName { get; set; }

        /// <summary>
        /// Nullable, unlike the dates of a search hit, so a missing planned date can be told apart
        /// from DateTime.MinValue; the same holds for the resubmission date.
        /// </summary>
        [XmlElement("plandatum")]
        public DateTime? PlannedDate { get; set; }

        [XmlElement("plandatumsichtbarkz")]
        public short PlannedDateVisibleKZ { get; set; }

        [XmlElement("planmaname")]
        public string PlannedEmployeeName { get; set; }

        [XmlElement("planmanr")]
        public int PlannedEmployeeNumber { get; set; }

        [XmlElement("planmakurzname")]
        public string PlannedEmployeeShortName { get; set; }

        [XmlElement("planmasichtbarkz")]
        public short PlannedEmployeeVisibleKZ { get; set; }

        [XmlElement("wiedervorlagedatum")]
        public DateTime? ResubmissionDat { get; set; }

        [XmlElement("wiedervorlagesichtbarkz")]
        public short ResubmissionDateVisibleKZ { get; set; }

        [XmlElement("wert")]
        public string Value { get; set; }

        [XmlElement("typ")]
        public string Type { get; set; }

        /// <summary>
        /// This list and DetailsValueList both name their items wert, like the single Value
        /// element. They stay apart because each list's items sit inside their own werteliste or
        /// detailsliste wrapper.
        /// </summary>
        [XmlArray("werteliste")]
        [XmlArrayItem("wert", typeof(string))]
        public ArrayList ValueList { get; set; }
    }
}
