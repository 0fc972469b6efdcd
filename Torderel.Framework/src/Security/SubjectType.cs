using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Subject", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class SubjectType
    {
        
        private object[] itemsField;
        
        /// <summary>
        /// Holds NameIdentifier and SubjectConfirmation entries in document order. The element name
        /// decides the runtime type.
        /// </summary>
        [XmlElement("NameIdentifier", typeof(NameIdentifierType))]
        [XmlElement("SubjectConfirmation", typeof(SubjectConfirmationType))]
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
