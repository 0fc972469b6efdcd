using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Root element name is the fixed "XmlNode".
    /// </summary>
    [XmlRoot(ElementName = "XmlNode")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class PdfTree
    {
        [XmlArray(ElementName = "outlineItemCollection")]
        [XmlArrayItem(ElementName = "outlineItem")]
        public List<OutlineItem> OutlineItems { get; set; } = new List<OutlineItem>();
    }

    /// <summary>
    /// Recursive outline: each item may nest further outlineItem children without a wrapper
    /// element.
    /// </summary>
    public class OutlineItem
    {
        [XmlAttribute("title")]
        public string Title { get; set; }
        [XmlAttribute("destinationPageNumber")]
        public int DestinationPageNumber { get; set; }

        /// <summary>
        /// Initialised so leaf items have an empty list rather than null.
        /// </summary>
        [XmlElement("outlineItem")]
        public List<OutlineItem> OutlineItems { get; set; } = new List<OutlineItem>();
    }
}
