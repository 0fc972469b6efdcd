using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Base for statements about a subject. The XmlInclude entries register the three concrete
    /// statement types, so base-typed members can hold them.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof (AttributeStatementType))]
    [XmlInclude(typeof (AuthorizationDecisionStatementType))]
    [XmlInclude(typeof (AuthenticationStatementType))]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("SubjectStatement", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public abstract class SubjectStatementAbstractType : StatementAbstractType
    {
        private SubjectType subjectField;

        /// <summary>
        /// Serialized as a child element named Subject.
        /// </summary>
        public SubjectType Subject
        {
            get { return subjectField; }
            set { subjectField = value; }
        }
    }

}
