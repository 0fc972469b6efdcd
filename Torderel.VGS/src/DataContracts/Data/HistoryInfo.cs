using System;
using System.Xml.Serialization;
using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Child element name "historyinfo" is what SerializableCollection matches on read.
    /// </summary>
    [XmlType("historyinfo")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class HistoryInfo : IHistoryInfo
    {
        [XmlElement("miname")]
        public string EmployeeName { get; set; }

        [XmlElement("minr")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// Omits minr when the number is 0 or negative; on read it then stays 0.
        /// </summary>
        public bool ShouldSerializeEmployeeNumber()
        {
            return EmployeeNumber > 0;
        }

        /// <summary>
        /// Non-nullable, so an entry without datum reads as DateTime.MinValue.
        /// </summary>
        [XmlElement("datum")]
        public DateTime HistoryDate { get; set; }

        [XmlElement("wert")]
        public string Value { get; set; }
    }
}
