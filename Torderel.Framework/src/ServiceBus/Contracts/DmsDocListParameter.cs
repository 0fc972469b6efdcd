/*
 * Abstract base that lets activation, custom and composite document list parameters travel as one
 * type.
 */
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public abstract class DmsDocListParameter : BusinessObject
  {
  }
}
