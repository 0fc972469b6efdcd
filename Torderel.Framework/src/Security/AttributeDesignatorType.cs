using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// XmlInclude lets the serializer accept AttributeType wherever this designator type is
    /// declared.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof (AttributeType))]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("AttributeDesignator", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Attribute")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "namespace")]
    public class AttributeDesignatorType
    {
        
        private string attributeNameField;
        
        private string attributeNamespaceField;
        
        /// <summary>
        /// GetAttributeFromAssertion matches this against the requested name, either in full or by
        /// its last path segment.
        /// </summary>
        [XmlAttribute()]
        public string AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                this.attributeNameField = value;
            }
        }
        
        [XmlAttribute(DataType="anyURI")]
        public string AttributeNamespace {
            get {
                return this.attributeNamespaceField;
            }
            set {
                this.attributeNamespaceField = value;
            }
        }
    }

}
