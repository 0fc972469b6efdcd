using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution
{
  /// <summary>
  /// Represents a serializable Condition description ,primary used in 
  /// xml-serialization.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Crosscut/ConditionalExecution/V01")]
  [DsbKnownType]
  public class ConditionDescription : BusinessObject
  {
    /// <summary>
    /// A type key providing the implementation to be used
    /// </summary>
    [DataMember]
    public string TypeKeyRef { get; set; }

    /// <summary>
    /// Custom parameters to initialize the implementation with
    /// </summary>
    [DataMember]
    public IDictionary<string, string> CustomParameters { get; set; }
  }
}
