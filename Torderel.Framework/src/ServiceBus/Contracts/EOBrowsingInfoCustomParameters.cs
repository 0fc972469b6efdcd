/*
 * A single key-value pair, both strings, for EOBrowsingInfo.CustomParameters; nothing enforces
 * unique keys in that list.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  public sealed class EOBrowsingInfoCustomParameters : BusinessObject
  {
    [DataMember]
    public string EOBrowsingInfoCustomParameterKey { get; set; }

    [DataMember]
    public string EOBrowsingInfoCustomParameterValue { get; set; }
  }
}
