namespace Torderel.VGS.Data
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;
    
    [XmlRoot("instanzabgearbeitetliste")]
    [XmlInclude(typeof(EmployeeInstanceChecked))]
    public class EmployeeInstanceCheckedList : BindingList<EmployeeInstanceChecked>, IEmployeeInstanceCheckedList
    {
    }
}
