using System;
using System.Xml;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("AuthorityBinding", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AuthorityBindingType
    {
        
        private XmlQualifiedName authorityKindField;
        
        private string locationField;
        
        private string bindingField;
        
        /// <summary>
        /// A qualified name: its prefix is resolved against the namespace declarations in scope, so
        /// an undeclared prefix makes deserialization fail.
        /// </summary>
        [XmlAttribute()]
        public XmlQualifiedName AuthorityKind {
            get {
                return this.authorityKindField;
            }
            set {
                this.authorityKindField = value;
            }
        }
        
        /// <summary>
        /// anyURI values are kept as plain strings.
        /// </summary>
        [XmlAttribute(DataType="anyURI")]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [XmlAttribute(DataType="anyURI")]
        public string Binding {
            get {
                return this.bindingField;
            }
            set {
                this.bindingField = value;
            }
        }
    }

}
