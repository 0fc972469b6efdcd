/*
 * Holds process search hits as one XML document with root element prozesssuchliste, serialized
 * through the named pregenerated assembly.
 */
namespace Torderel.VGS.Data
{
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("prozesssuchliste")]
    public class ProcessSearchList : InterfaceList<ProcessSearch, IProcessSearch>
    {
    }
}
