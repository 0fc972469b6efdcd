using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Torderel.Framework.PlugInModel
{
    /// <remarks/>
    [SerializableAttribute()]
    [DebuggerDisplay("{Key,nq} = {Value}")]
    [XmlRoot(Namespace="urn:Torderel/Framework/PlugInModel")]
    public class CustomParameterXml
    {
        
        /// <summary>
        /// The key and value map to the XML attributes "key" and "value"; a missing attribute
        /// leaves the property null.
        /// </summary>
        private string paramKeyField;
        
        private string paramValueField;
        
        /// <remarks/>
        [XmlAttribute("key")]
        public string Key {
            get {
                return this.paramKeyField;
            }
            set {
                this.paramKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute("value")]
        public string Value {
            get {
                return this.paramValueField;
            }
            set {
                this.paramValueField = value;
            }
        }
    }
}
