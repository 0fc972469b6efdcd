using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Framework.SettingsModel
{

    /// <summary>
    /// Eine serializable Datenhalteklasse für die Konfigurationsdaten eines <see cref="ISettingsManager"/> Dienstes.
    /// </summary>
    [GeneratedCode("SOLVERIA xsd.exe", "")]
    [XmlSerializerAssembly]
    [XmlRoot("settingsManager")]
    [System.SerializableAttribute()]
    public class SettingsManagerSetupXml
    {
        private SettingsContextSetupXml[] settingsContexts;
        private string activeSettingsContextKey;

        /// <remarks/>
        [XmlArray("settingsContexts")]
        [XmlArrayItem("settingsContext")]
        public SettingsContextSetupXml[] SettingsContexts
        {
            get { return settingsContexts; }
            set { settingsContexts = value; }
        }

        /// <remarks/>
        [XmlAttribute("activeSettingsContextRef")]
        public string ActiveSettingsContextKey
        {
            get { return activeSettingsContextKey; }
            set { activeSettingsContextKey = value; }
        }
    }
}
