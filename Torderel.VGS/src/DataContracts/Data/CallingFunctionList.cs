using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// The attribute lets the serializer lookup in DataSerializer pick this class for
    /// ICallingFunctionList.
    /// </summary>
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("arbeitshilfen")]
    public class CallingFunctionList : BindingList<CallingFunction>, ICallingFunctionList
    {
    }
}
