namespace Torderel.Framework.PlugInModel
{
    using System.Xml.Serialization;

    /// <summary>
    /// This root name applies only when a package is serialized alone; inside plugInManager the
    /// element name comes from the XmlElement on PlugInManagerSetupXml.
    /// </summary>
    [XmlRoot(ElementName = "plugInPackage")]
    [System.Serializable()]
    public class PlugInPackageXml : PlugInCollectionXml
    {
        /// <summary>
        /// The key and action are XML attributes of plugInPackage; the plugInRef children come from
        /// PlugInCollectionXml.
        /// </summary>
        [XmlAttribute("key")]
        public string Key
        {
            get;
            set;
        }

        [XmlAttribute("action")]
        public string Action
        {
            get;
            set;
        }
    }
}
