namespace Torderel.Framework.PlugInModel
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("SOLVERIA xsd.exe", "")]
    [XmlRoot(ElementName = "plugIns")]
    [System.Serializable()]
    public class PlugInCollectionXml
    {
        [XmlElement("plugInRef")]
        public PlugInRefXml[] PlugInRefs
        {
            get
            {
                return this.plugInRefsField;
            }
            set
            {
                this.plugInRefsField = value;
            }
        }

        private PlugInRefXml[] plugInRefsField;
    }
}
