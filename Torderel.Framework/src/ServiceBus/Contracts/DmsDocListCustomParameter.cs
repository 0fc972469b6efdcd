/*
 * Custom parameters for a document list: a domain, a classifier, and a list of
 * application-specific filter conditions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsDocListCustomParameter : DmsDocListParameter
  {
    [DataMember]
    public string Domain { get; set; }

    [DataMember]
    public DmsClassifier DmsClassifier { get; set; }

    /// <summary>
    /// The getter below creates this list lazily, so the property never returns null. There is no
    /// setter, so callers add conditions to the returned list.
    /// </summary>
    private IList<DmsFilterCondition> applicationSpecificFilterConditions;
    [DataMember]
    public IList<DmsFilterCondition> ApplicationSpecificFilterConditions
    {
      get
      {
        if (this.applicationSpecificFilterConditions == null)
        {
          this.applicationSpecificFilterConditions = new List<DmsFilterCondition>();
        }

        return this.applicationSpecificFilterConditions;
      }
    }
  }
}
