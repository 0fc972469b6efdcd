/*
 * Plain data classes that the XmlSerializer maps to and from SAML 1.0 assertion elements and an
 * XML signature, plus the request and answer objects for issuing a user token. They hold no logic:
 * each public property is backed by a field. The attributes on each property fix its element or
 * attribute name, namespace and schema data type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

// SAML 1.0 assertion types (urn:oasis:names:tc:SAML:1.0:assertion) that the assertion classes of
// this namespace refer to, in the form the XML serializer maps from the schema.
namespace Torderel.Framework.Security
{
    /// <summary>
    /// XmlInclude tells the serializer about the subject statement subtype. Without it, writing a
    /// derived instance through a member typed as this base fails with an
    /// InvalidOperationException.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SubjectStatementAbstractType))]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Statement", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public abstract class StatementAbstractType
    {
    }

    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("AttributeStatement", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AttributeStatementType : SubjectStatementAbstractType
    {
        private AttributeType[] attributeField;

        /// <summary>
        /// Each array item becomes its own Attribute element directly inside the statement, with no
        /// wrapping element. A null array writes none.
        /// </summary>
        [XmlElement("Attribute")]
        public AttributeType[] Attribute
        {
            get { return attributeField; }
            set { attributeField = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Attribute", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AttributeType : AttributeDesignatorType
    {
        private object[] attributeValueField;

        /// <summary>
        /// Because the items are typed object, each value is written with an xsi:type naming its
        /// runtime type. On reading, content without a known xsi:type comes back as an array of
        /// XmlNode.
        /// </summary>
        [XmlElement("AttributeValue")]
        public object[] AttributeValue
        {
            get { return attributeValueField; }
            set { attributeValueField = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Action", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class ActionType
    {
        private string namespaceField;

        private string valueField;

        [XmlAttribute(DataType = "anyURI")]
        public string Namespace
        {
            get { return namespaceField; }
            set { namespaceField = value; }
        }

        /// <summary>
        /// XmlText puts the action name into the element's text content, while Namespace is written
        /// as an attribute of the same element.
        /// </summary>
        [XmlText]
        public string Value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("NameIdentifier", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class NameIdentifierType
    {
        private string nameQualifierField;

        private string formatField;

        private string valueField;

        /// <summary>
        /// A null value leaves the attribute out of the output.
        /// </summary>
        [XmlAttribute]
        public string NameQualifier
        {
            get { return nameQualifierField; }
            set { nameQualifierField = value; }
        }

        [XmlAttribute(DataType = "anyURI")]
        public string Format
        {
            get { return formatField; }
            set { formatField = value; }
        }

        [XmlText]
        public string Value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("SubjectConfirmation", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class SubjectConfirmationType
    {
        private string[] confirmationMethodField;

        private object subjectConfirmationDataField;

        /// <summary>
        /// Written as repeated ConfirmationMethod elements, one per array item, each typed anyURI.
        /// </summary>
        [XmlElement("ConfirmationMethod", DataType = "anyURI")]
        public string[] ConfirmationMethod
        {
            get { return confirmationMethodField; }
            set { confirmationMethodField = value; }
        }

        /// <summary>
        /// Without an attribute, this is written as an element named after the property. Being
        /// typed object, it follows the same xsi:type rule as attribute values.
        /// </summary>
        public object SubjectConfirmationData
        {
            get { return subjectConfirmationDataField; }
            set { subjectConfirmationDataField = value; }
        }
    }

    /// <summary>
    /// The XML signature (http://www.w3.org/2000/09/xmldsig#) of an assertion, kept as its XML
    /// elements so that it survives a round trip unchanged.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    [XmlRoot("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
    public class SignatureType
    {
        private XmlElement[] anyField;

        private string idField;

        /// <summary>
        /// Receives every child element, from any namespace, in document order, because no other
        /// member of this class claims elements.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any
        {
            get { return anyField; }
            set { anyField = value; }
        }

        /// <summary>
        /// Declared with the schema type ID, which XML Schema requires to be unique within a
        /// document. Nothing in this class checks that.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    /// <summary>
    /// Request of <see cref="IIamClaimService.IssueTokenForUser(TokenRequest)"/>.
    /// </summary>
    [Serializable]
    public class TokenRequest
    {
        public string ClientToken { get; set; }

        public bool Sign { get; set; }
    }

    /// <summary>
    /// Answer of <see cref="IIamClaimService.IssueTokenForUser(TokenRequest)"/>: the result and,
    /// on success, the assertion.
    /// </summary>
    [Serializable]
    public class TokenResponse
    {
        public TokenResult Result { get; set; }

        public AssertionType Assertion { get; set; }
    }
}
