/*
 * Extends DmsClassifier with a list of application-specific properties.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsExtendedClassifier : DmsClassifier
  {
    /// <summary>
    /// Stays null until ApplicationSpecificProperties is read. The getter then creates an empty
    /// list and returns that same list each time, so callers add to it rather than assign.
    /// </summary>
    private IList<DmsProperty> applicationSpecificProperties;

    [DataMember]
    public IList<DmsProperty> ApplicationSpecificProperties
    {
      get
      {
        if (this.applicationSpecificProperties == null)
        {
          this.applicationSpecificProperties = new List<DmsProperty>();
        }

        return this.applicationSpecificProperties;
      }
    }
  }
}
