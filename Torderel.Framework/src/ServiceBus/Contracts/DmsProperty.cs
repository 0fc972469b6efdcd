/*
 * A key-value property whose type is also given as a string. All three parts are strings, so any
 * conversion of the value is left to its reader.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsProperty : BusinessObject
  {
    [DataMember]
    public string PropertyKey { get; set; }

    [DataMember]
    public string PropertyValue { get; set; }

    [DataMember]
    public string PropertyType { get; set; }
  }
}
