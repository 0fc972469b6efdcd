using System.Xml.Serialization;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// benutzerdefinierten Parameter
    /// </summary>
    [System.SerializableAttribute()]
    [XmlRoot(Namespace = "urn:Torderel/Framework/SettingsModel")]
    public class CustomParameterXml
    {
        /// <summary>
        /// Both values come straight from the XML attributes and stay null when the attribute is
        /// missing. A null Key makes SettingsContextSetup throw on load.
        /// </summary>
        private string paramKey;
        private string paramValue;

        /// <remarks/>
        [XmlAttribute("key")]
        public string Key
        {
            get { return paramKey; }
            set { paramKey = value; }
        }

        /// <remarks/>
        [XmlAttribute("value")]
        public string Value
        {
            get { return paramValue; }
            set { paramValue = value; }
        }
    }
}
