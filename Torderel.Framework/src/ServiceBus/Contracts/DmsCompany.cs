/*
 * Identifies a company in the document system by a GUID and a number, both held as strings.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsCompany : BusinessObject
  {
    [DataMember]
    public string Guid { get; set; }

    [DataMember]
    public string Number { get; set; }
  }
}
