/*
 * Carries the list of ValueOfMatter entries sent for billing on the client side, together with an
 * optional Silent flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Collections;

namespace Torderel.Framework.ServiceBus.Contracts
{
  /// <summary>
  /// Class BillingServiceRequest. Represents a list of ValueOfMatters, which are used for billing on the client side.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class BillingServiceRequest : BusinessObject
  {
    /// <summary>
    /// Nullable, so a receiver can tell an unset flag from an explicit false.
    /// </summary>
    [DataMember]
    public bool? Silent { get; set; }

    [DataMember]
    public IList<ValueOfMatter> ValueOfMatters { get; set; }
  }
}
