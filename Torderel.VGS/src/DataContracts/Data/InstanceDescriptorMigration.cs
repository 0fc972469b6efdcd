using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.VGS.Core;

namespace Torderel.VGS.DataContracts.Data
{
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlType("instancedescriptormigration")]
    public class InstanceDescriptorMigration : InstanceDescriptorBase, VGS.Data.IInstanceDescriptorMigration
    {
        [XmlElement("ignorieren")]
        [DisplayName("Ignorieren")]
        public bool Ignore { get; set; }

        [XmlElement("uebernahmestatus")]
        public VGSMigrationState MigrationState { get; set; }

        /// <summary>
        /// Computed for display only; it has no setter, so the XML serializer does not write it.
        /// </summary>
        [DisplayName("Status")]
        public string MigrationStateDescription => MigrationState.GetDescription();

        [XmlElement("instanzuniqueid")]
        [Browsable(false)]
        public Guid InstanceUniqueId { get; set; }

        [XmlElement("comfortanlagejahr")]
        [Browsable(false)]
        public int? ComfortCreationYear { get; set; }

        [XmlElement("comfortvj")]
        [DisplayName("VJ")]
        public int? ComfortVj { get; set; }

        [XmlElement("comfortorderid")]
        [Browsable(false)]
        public int? ComfortOrderId { get; set; }

        [XmlElement("comfortauftragsnnummer")]
        [DisplayName("Auftrag")]
        public int? ComfortOrderNumber { get; set; }

        [XmlElement("comfortteilauftragnummer")]
        [DisplayName("TaNr")]
        public int? ComfortSubOrderNumber { get; set; }

        [XmlElement("comfortaanr")]
        [DisplayName("Auftragsart")]
        public string ComfortOrderTypeShortName { get; set; }

        [XmlElement("comfortaabezeichnung")]
        [DisplayName("Auftragsartbezeichnung")]
        public string ComfortOrderTypeName { get; set; }

        [XmlElement("comfortauftragsbezeichnung")]
        [DisplayName("Auftragsbezeichnung")]
        public string ComfortOrderName { get; set; }

        [XmlElement("comfortteilauftragbezeichnung")]
        [DisplayName("Teilauftrag")]
        public string ComfortSubOrderName { get; set; }

        /// <summary>
        /// Ignored by XML; it is a view over ComfortSubOrderNumber and ComfortSubOrderName, which
        /// are the serialized fields.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Teilauftrag")]
        public SubOrder ComfortSubOrder
        {
            // Without a number there is no sub-order, even if a name is set; Id and Number both
            // take the number.
            get => ComfortSubOrderNumber.HasValue
                ? new SubOrder
                {
                    Id = ComfortSubOrderNumber.Value,
                    Number = ComfortSubOrderNumber.Value,
                    Name = ComfortSubOrderName
                }
                : null;

            set
            {
                // A null value or a number of zero or less clears the number, while the name is
                // still taken from the value.
                ComfortSubOrderNumber = value?.Number > 0 ? value.Number : (int?)null;
                ComfortSubOrderName = value?.Name;
            } 
        }
    }
}
