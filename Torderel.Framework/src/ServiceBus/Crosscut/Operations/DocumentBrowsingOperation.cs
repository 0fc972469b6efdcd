/*
 * An Operation that asks for documents to be browsed; IsMultiselection, false by default, allows
 * more than one to be chosen.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/Operations/V01")]
  [DsbKnownType]
  public class DocumentBrowsingOperation : Operation
  {
    [DataMember]
    public bool IsMultiselection { get; set; }
  }
}
