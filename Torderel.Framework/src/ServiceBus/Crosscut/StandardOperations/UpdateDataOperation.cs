/*
 * A context-related operation that carries one UpdateDataRequest holding the data chunks to write.
 */
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/StandardOperations/V01")]
  [DsbKnownType]
  public class UpdateDataOperation : ContextRelatedOperation
  {
    [DataMember]
    public UpdateDataRequest Request { get; set; }
  }
}
