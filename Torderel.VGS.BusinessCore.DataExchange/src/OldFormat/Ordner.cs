namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Folders nest recursively and may hold processes and subfolders in document order.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class Ordner
    {
        [XmlElement("Ordner", typeof(Ordner))]
        [XmlElement("VL", typeof(Prozess))]
        public object[] Elemente
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string Guid
        {
            get;
            set;
        }

        [XmlAttribute()]
        public string OrdnerName
        {
            get;
            set;
        }
    }
}
