using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Root of a SAML 1.0 assertion. The root name and namespace must match the token, or
    /// TorderelPrincipal cannot deserialize it. The serializer generates its code at run time.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("Assertion", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Assertion")]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Torderel.Framework.Security.AssertionType")]
    public class AssertionType
    {
        private StatementAbstractType[] itemsField;

        private SignatureType signatureField;

        private string majorVersionField;

        private string minorVersionField;

        private string assertionIdField;

        private string issuerField;

        private DateTime issueInstantField;

        /// <summary>
        /// The element name selects the concrete statement class. Entries keep document order, and
        /// TorderelPrincipal reads only the AttributeStatementType entries.
        /// </summary>
        [XmlElement("AttributeStatement", typeof (AttributeStatementType))]
        [XmlElement("AuthenticationStatement", typeof (AuthenticationStatementType))]
        [XmlElement("AuthorizationDecisionStatement", typeof (AuthorizationDecisionStatementType))]
        [XmlElement("Statement", typeof (StatementAbstractType))]
        [XmlElement("SubjectStatement", typeof (SubjectStatementAbstractType))]
        public StatementAbstractType[] Items
        {
            get { return itemsField; }
            set { itemsField = value; }
        }

        /// <summary>
        /// Lives in the XML-DSig namespace, not the assertion namespace.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature
        {
            get { return signatureField; }
            set { signatureField = value; }
        }

        /// <summary>
        /// Kept as string with schema type integer, so the attribute text is carried over as
        /// written.
        /// </summary>
        [XmlAttribute(DataType = "integer")]
        public string MajorVersion
        {
            get { return majorVersionField; }
            set { majorVersionField = value; }
        }

        [XmlAttribute(DataType = "integer")]
        public string MinorVersion
        {
            get { return minorVersionField; }
            set { minorVersionField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string AssertionID
        {
            get { return assertionIdField; }
            set { assertionIdField = value; }
        }

        [XmlAttribute()]
        public string Issuer
        {
            get { return issuerField; }
            set { issuerField = value; }
        }

        /// <summary>
        /// Not nullable, so a missing attribute leaves default(DateTime).
        /// </summary>
        [XmlAttribute()]
        public DateTime IssueInstant
        {
            get { return issueInstantField; }
            set { issueInstantField = value; }
        }
    }

}
