using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Advice", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AdviceType
    {
        
        private object[] itemsField;
        
        /// <summary>
        /// XmlAnyElement keeps elements other than Assertion and AssertionIDReference as raw XML,
        /// so unknown advice content is retained.
        /// </summary>
        [XmlAnyElement()]
        [XmlElement("Assertion", typeof(AssertionType))]
        [XmlElement("AssertionIDReference", typeof(string), DataType="NCName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

}
