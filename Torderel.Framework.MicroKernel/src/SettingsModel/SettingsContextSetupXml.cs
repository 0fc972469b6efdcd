using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Eine serializable Datenhalteklasse für die Daten eines <see cref="ISettingsContext"/>.
    /// </summary>
    [GeneratedCode("SOLVERIA xsd.exe", "")]
    [XmlSerializerAssembly]
    [XmlRoot("settingsContext")]
    [System.SerializableAttribute()]
    public class SettingsContextSetupXml
    {
        private string key;
        private CustomParameterXml[] customParameters;
        private string name;
        private string description;
        private string fallbackSettingsContextKey;
        private string typeKeyRef;

        /// <remarks/>
        [XmlAttribute("key")]
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <remarks/>
        [XmlAttribute("name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <remarks/>
        [XmlAttribute("fallbackSettingsContextRef")]
        public string FallbackSettingsContextKey
        {
            get { return fallbackSettingsContextKey; }
            set { fallbackSettingsContextKey = value; }
        }

        /// <remarks/>
        [XmlAttribute("description")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <remarks/>
        [XmlAttribute("typeKeyRef")]
        public string TypeKeyRef
        {
            get { return typeKeyRef; }
            set { typeKeyRef = value; }
        }

        /// <remarks/>
        [XmlArrayItem("customParameter")]
        [XmlArray("customParameters")]
        public CustomParameterXml[] CustomParameters
        {
            get { return customParameters; }
            set { customParameters = value; }
        }

    }
}
