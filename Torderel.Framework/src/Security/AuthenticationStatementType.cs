using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Records how and when the subject was authenticated.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("AuthenticationStatement", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AuthenticationStatementType : SubjectStatementAbstractType
    {
        private SubjectLocalityType subjectLocalityField;

        private AuthorityBindingType[] authorityBindingField;

        private string authenticationMethodField;

        private DateTime authenticationInstantField;

        public SubjectLocalityType SubjectLocality
        {
            get { return subjectLocalityField; }
            set { subjectLocalityField = value; }
        }

        /// <summary>
        /// Repeated AuthorityBinding elements with no wrapper element. The array stays null when
        /// none are present.
        /// </summary>
        [XmlElement("AuthorityBinding")]
        public AuthorityBindingType[] AuthorityBinding
        {
            get { return authorityBindingField; }
            set { authorityBindingField = value; }
        }

        [XmlAttribute(DataType = "anyURI")]
        public string AuthenticationMethod
        {
            get { return authenticationMethodField; }
            set { authenticationMethodField = value; }
        }

        /// <summary>
        /// Not nullable, so a missing attribute leaves default(DateTime).
        /// </summary>
        [XmlAttribute()]
        public DateTime AuthenticationInstant
        {
            get { return authenticationInstantField; }
            set { authenticationInstantField = value; }
        }
    }

}
