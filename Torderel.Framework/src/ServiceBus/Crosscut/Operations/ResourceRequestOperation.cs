/*
 * A StandardOperation that requests a remote resource by its RemoteResourceIdentifier.
 */
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/Operations/V01")]
  [DsbKnownType]
  [System.Obsolete("Report usage: maintainer@vendor.example", false)]
  public class ResourceRequestOperation : StandardOperation
  {
    [DataMember]
    public RemoteResourceIdentifier Identifier { get; set; }
  }
}
