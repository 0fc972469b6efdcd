using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Evidence", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class EvidenceType
    {
        
        private object[] itemsField;
        
        /// <summary>
        /// Mixes nested assertions and ID reference strings in document order. Elements of any
        /// other name are skipped.
        /// </summary>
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
