/*
 * Parameters for activating a document list: a settings key, a workspace key and whether several
 * documents may be selected. The empty constructor sets no defaults.
 */
using System.Runtime.Serialization;
using Torderel.Framework.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DmsDocListActivationParameter : DmsDocListParameter
  {
    [DataMember]
    public string SettingsKey { get; set; }

    [DataMember]
    public string WorkspaceKey { get; set; }

    [DataMember]
    public bool MultipleSelect { get; set; }

    public DmsDocListActivationParameter()
    {
    }
  }
}
