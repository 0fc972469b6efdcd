using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution
{
  /// <summary>
  /// Abstract base class for all remote business operations.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/V01")]
  public abstract class RemoteOperation : Operation
  {
  }
}
