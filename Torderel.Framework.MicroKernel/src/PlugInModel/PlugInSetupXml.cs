namespace Torderel.Framework.PlugInModel
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [XmlRoot(Namespace = "http://xml.torderel.de/Framework/PlugInModel/PlugIn/v01", ElementName = "plugIn")]
    [GeneratedCode("SOLVERIA xsd.exe", "")]
    [XmlSerializerAssembly]
    [System.Serializable()]
    public class PlugInSetupXml
    {
        [XmlArray("customParameters")]
        [XmlArrayItem("customParameter")]
        public CustomParameterXml[] CustomParameters
        {
            get
            {
                return this.customParameters;
            }
            set
            {
                this.customParameters = value;
            }
        }

        [XmlAttribute("typeKeyRef")]
        public string HandlerTypeKeyRef
        {
            get
            {
                return this.handlerTypeKeyRef;
            }
            set
            {
                this.handlerTypeKeyRef = value;
            }
        }

        private CustomParameterXml[] customParameters;

        private string handlerTypeKeyRef;
    }
}
