namespace Torderel.VGS.Data
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;

    [XmlRoot("instanzanlageliste")]
    [XmlInclude(typeof(EmployeeInstanceCreation))]
    public class EmployeeInstanceCreationList : BindingList<EmployeeInstanceCreation>, IEmployeeInstanceCreationList
    {
    }
}
