using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// List of storage targets, one StorageItem element each with no wrapper.
    /// </summary>
    [XmlRoot("Storage")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class Storage
    {
        [XmlElement("StorageItem")]
        public List<StorageItem> StorageItems { get; set; } = new List<StorageItem>();

    }

    public class StorageItem
    {
        /// <summary>
        /// Attribute name defaults to the property name "Target".
        /// </summary>
        [XmlAttribute]
        public string Target { get; set; }

        [XmlElement("ChecklisteId")]
        public int ChecklisteId { get; set; }

        [XmlElement("Ordner")]
        public int Ordner { get; set; }

        [XmlElement("Register")]
        public int Register { get; set; }
    }
}
