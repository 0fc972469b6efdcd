using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Framework.PlugInModel
{
    /// <remarks/>
    [GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [SerializableAttribute()]
    public class PlugInCategoryInfoXml {
        
        private PlugInRefXml plugInRefField;
        
        private CustomParameterXml[] customParametersField;
        
        /// <remarks/>
        [XmlElement("plugInRef")]
        public PlugInRefXml PlugInRef {
            get {
                return this.plugInRefField;
            }
            set {
                this.plugInRefField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItem("customParameter")]
        [XmlArray("customParameters")]
        public CustomParameterXml[] CustomParameters {
            get {
                return this.customParametersField;
            }
            set {
                this.customParametersField = value;
            }
        }
    }
}
