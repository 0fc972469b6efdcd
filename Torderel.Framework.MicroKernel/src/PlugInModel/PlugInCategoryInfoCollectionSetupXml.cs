using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Framework.PlugInModel
{
    [SerializableAttribute()]
    [XmlSerializerAssemblyAttribute()]
    [XmlRoot("plugInCategoryInfos", Namespace="http://xml.vendor.example/Framework/PlugInModel/PlugInCategoryInfoCollection/v01")]
    [GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    public class PlugInCategoryInfoCollectionSetupXml {
        
        private PlugInCategoryInfoXml[] plugInCategoryInfosField;
        
        /// <remarks/>
        [XmlElement("plugInCategoryInfo")]
        public PlugInCategoryInfoXml[] PlugInCategoryInfos {
            get {
                return this.plugInCategoryInfosField;
            }
            set {
                this.plugInCategoryInfosField = value;
            }
        }
    }
}
