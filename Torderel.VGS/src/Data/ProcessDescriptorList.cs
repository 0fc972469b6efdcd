/*
 * Holds process descriptors as one XML document with root element prozessdescriptoren, using
 * pregenerated serializers from the named assembly.
 */
namespace Torderel.VGS.Data
{
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("prozessdescriptoren")]
    public class ProcessDescriptorList : InterfaceList<ProcessDescriptor, IProcessDescriptor>, IProcessDescriptorList
    {
    }
}
