/*
 * Holds processes as one XML document with root element prozesse, serialized through the named
 * pregenerated assembly.
 */
namespace Torderel.VGS.Data
{
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("prozesse")]
    public class ProcessList : InterfaceList<Process, IProcess>
    {
    }
}
