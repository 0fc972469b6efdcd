using System.Xml.Serialization;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("instancedescriptormigrationlist")]
    public class InstanceDescriptorMigrationList : SerializableCollection<IInstanceDescriptorMigration, InstanceDescriptorMigration>,
                                                   IInstanceDescriptorMigrationList
    {
        /// <summary>
        /// Must match the XmlRoot name above so the collection writes and reads the same wrapper
        /// element.
        /// </summary>
        protected override string ParentElement => "instancedescriptormigrationlist";
    }
}
