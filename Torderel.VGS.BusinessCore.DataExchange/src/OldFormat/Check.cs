namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "Check")]
    [XmlType(AnonymousType = true)]
    public class Check
    {
        /// <summary>
        /// Deserializing a new Check clears the static list, so only processes created from this
        /// document remain in it. Prozess instances built before this point are dropped.
        /// </summary>
        public Check()
        {
            ProzessList.Clear();
        }

        /// <summary>
        /// Keeps folders and processes in one array so their mixed document order is preserved.
        /// </summary>
        [XmlElement("Ordner", typeof(Ordner))]
        [XmlElement("VL", typeof(Prozess))]
        public object[] Elemente
        {
            get;
            set;
        }

        [XmlIgnore]
        public static IList<Prozess> ProzessList { get; } = new List<Prozess>();
    }
}
