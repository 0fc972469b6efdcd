/*
 * Bundles one activation parameter and one custom parameter. It is itself a DmsDocListParameter,
 * and either part may be null.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsDocListParameterComposite : DmsDocListParameter
  {
    [DataMember]
    public DmsDocListActivationParameter DmsDocListActivationParameter { get; set; }

    [DataMember]
    public DmsDocListCustomParameter DmsDocListCustomParameter { get; set; }
  }
}
