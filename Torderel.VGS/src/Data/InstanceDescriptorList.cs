/*
 * XML root list of instance descriptors; its list behaviour comes from InterfaceList over concrete
 * InstanceDescriptor items exposed as IInstanceDescriptor.
 */
namespace Torderel.VGS.Data
{
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("instancedescriptorlist")]
    public class InstanceDescriptorList : InterfaceList<InstanceDescriptor, IInstanceDescriptor>, IInstanceDescriptorList
    {
    }
}
