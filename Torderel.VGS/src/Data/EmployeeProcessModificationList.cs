namespace Torderel.VGS.Data
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;

    [XmlRoot("prozessaenderungsliste")]
    [XmlInclude(typeof(EmployeeProcessModification))]
    public class EmployeeProcessModificationList : BindingList<EmployeeProcessModification>, IEmployeeProcessModificationList
    {
    }
}
