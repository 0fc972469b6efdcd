/*
 * A list of ConverterItem entries that XML serialization reads and writes under the root element
 * converteritemlist.
 */
namespace Torderel.VGS.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;

    /// <summary>
    /// The class adds no members; all its behaviour comes from List.
    /// </summary>
    [XmlRoot("converteritemlist")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlInclude(typeof(ConverterItem))]
    public class ConverterItemList : List<ConverterItem>, IConverterItemList
    {
    }
}
