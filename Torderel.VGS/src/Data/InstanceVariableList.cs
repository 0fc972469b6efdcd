namespace Torderel.VGS.Data
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;
    
    [XmlRoot("instanzvariablenliste")]
    [XmlInclude(typeof(InstanceVariable))]
    public class InstanceVariableList : BindingList<InstanceVariable>, IInstanceVariableList
    {
    }
}
