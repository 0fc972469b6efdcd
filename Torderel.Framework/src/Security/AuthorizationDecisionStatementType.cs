using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("AuthorizationDecisionStatement", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class AuthorizationDecisionStatementType : SubjectStatementAbstractType
    {
        private ActionType[] actionField;

        private object[] evidenceField;

        private string resourceField;

        private DecisionType decisionField;

        /// <summary>
        /// Repeated Action elements with no wrapper element.
        /// </summary>
        [XmlElement("Action")]
        public ActionType[] Action
        {
            get { return actionField; }
            set { actionField = value; }
        }

        /// <summary>
        /// Written inside an Evidence wrapper element whose children are nested Assertion or
        /// AssertionIDReference entries, in document order.
        /// </summary>
        [XmlArrayItem("Assertion", typeof (AssertionType), IsNullable = false)]
        [XmlArrayItem("AssertionIDReference", typeof (string), DataType = "NCName", IsNullable = false)]
        public object[] Evidence
        {
            get { return evidenceField; }
            set { evidenceField = value; }
        }

        [XmlAttribute(DataType = "anyURI")]
        public string Resource
        {
            get { return resourceField; }
            set { resourceField = value; }
        }

        /// <summary>
        /// Attribute text must match a DecisionType member, or Deserialize throws. A missing
        /// attribute leaves default(DecisionType).
        /// </summary>
        [XmlAttribute()]
        public DecisionType Decision
        {
            get { return decisionField; }
            set { decisionField = value; }
        }
    }

}
