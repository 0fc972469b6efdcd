using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Both addresses are plain string attributes, so deserialization does not check their format.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:oasis:names:tc:SAML:1.0:assertion")]
    [XmlRoot("SubjectLocality", Namespace = "urn:oasis:names:tc:SAML:1.0:assertion", IsNullable = false)]
    public class SubjectLocalityType
    {
        
        private string iPAddressField;
        
        private string dNSAddressField;
        
        [XmlAttribute()]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        [XmlAttribute()]
        public string DNSAddress {
            get {
                return this.dNSAddressField;
            }
            set {
                this.dNSAddressField = value;
            }
        }
    }

}
