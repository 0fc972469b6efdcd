namespace Torderel.VGS.Data
{
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Key and value pair of a checklist instance, e.g. the client date or the file number.
    /// </summary>
    [XmlType("instanzvariable")]
    public class InstanceVariable : IInstanceVariable
    {
        /// <summary>
        /// Schlüssel eine Instanzvariablen für die Checkliste zb. das Mandantendatum, Akten Nr oder auftragsfreie Checkliste
        /// </summary>
        [XmlElement("key")]
        public string Key { get; set; }

        /// <summary>
        /// Wert der Variablen
        /// </summary>
        [XmlElement("value")]
        public string Value { get; set; }
    }
}
