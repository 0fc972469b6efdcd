/*
 * Wraps another Operation to be registered as an app frame command, together with a
 * ConditionDescription that names a condition implementation and its parameters.
 */
using Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/StandardOperations/V01")]
  [DsbKnownType]
  public class RegisterAppFrameCommandOperation : Operation
  {
    [DataMember]
    public Operation ToBeRegisteredOperation { get; set; }
    [DataMember]
    public ConditionDescription ConditionDescription { get; set; }
  }
}
