/*
 * Holds the same schema name and schema string as DataRequestOperation, but as its own type so
 * that requests and responses can be told apart.
 */
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/Operations/V01")]
  [DsbKnownType]
  public class DataResponseOperation : StandardOperation
  {
    [DataMember]
    public string SchemaName { get; set; }
    
    [DataMember]
    public string Schema { get; set; }
  }
}
