namespace Torderel.VGS.Data
{
    using System;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Call parameter of a work aid. The key, the type and the value together decide equality.
    /// </summary>
    [XmlType("callingparameter")]
    public class CallingParameter : ICallingParameter
    {
        /// <summary>
        /// Reihenfolge der Parameter - wird heute schon berücksichtigt, ist aber noch nicht vorhanden
        /// </summary>
        [XmlElement("orderNr")]
        public int OrderNr { get; set; }

        /// <summary>
        /// Schlüssel, zb ddd.dll
        /// </summary>
        [XmlElement("key")]
        public string Key { get; set; }

        /// <summary>
        /// Type zur Unterscheidung der Dateiendung - falls es sich um ein Programm handelt
        /// </summary>
        [XmlElement("type")]
        public string Type { get; set; }

        /// <summary>
        /// Value - wird nur bei Parameteraufruf hergenommen, also entweder Key oder Value muss gefüllt sein
        /// </summary>
        [XmlElement("value")]
        public string Value { get; set; }

        /// <summary>
        /// Only returns 0 or -1. OrderNr is ignored, and string comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public int CompareTo(ICallingParameter other)
        {
            if (this.Key == other.Key && this.Type == other.Type && this.Value == other.Value)
            {
                return 0;
            }

            return -1;
        }
    }
}
