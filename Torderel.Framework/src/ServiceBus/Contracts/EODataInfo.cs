/*
 * Describes a data request by element name, contract identifier, data environment identifier and
 * filter, and holds a Result string.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public sealed class EODataInfo : BusinessObject
  {
    [DataMember]
    public string ElementName { get; set; }

    [DataMember]
    public string ContractIdentifier { get; set; }

    [DataMember]
    public string DataEnvironmentIdentifier { get; set; }

    [DataMember]
    public string Filter { get; set; }

    [DataMember]
    public string Result { get; set; }
  }
}
