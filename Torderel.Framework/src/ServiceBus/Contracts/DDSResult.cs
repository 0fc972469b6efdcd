/*
 * Returns entity data as a string together with the name of the schema that describes it.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DDSResult : BusinessObject
  {
    [DataMember]
    public string EntityData { get; set; }

    [DataMember]
    public string EntitySchemaName { get; set; }
  }
}
