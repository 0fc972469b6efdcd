/*
 * Reports the current Productivity value for one client application, identified by ClientAppId.
 */
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/StandardOperations/V01")]
  [DsbKnownType]
  public class SingleProductivityOperation : Operation
  {
    [DataMember]
    public string ClientAppId { get; set; }
    [DataMember]
    public Productivity Current { get; set; }
  }
}
