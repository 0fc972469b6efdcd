/*
 * Carries settings between bus participants as a data contract: workspace and host keys, the
 * installed report providers and job processors, a start filter with its source, and a sort reset
 * flag. Preview documents and the job list travel as plain strings. Every property is a simple
 * member under the V01 namespace, and the class holds no logic.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class AgsProcessData : BusinessObject
  {
    [DataMember]
    public string ReportSelectorWorkspaceKey { get; set; }

    [DataMember]
    public string ReportPreviewWorkspaceKey { get; set; }

    [DataMember]
    public string ReportProfileWorkspaceKey { get; set; }

    [DataMember]
    public string PackageOutputWorkspaceKey { get; set; }

    [DataMember]
    public string CommandBarHostKey { get; set; }

    [DataMember]
    public string[] InstalledReportsProviders { get; set; }

    [DataMember]
    public string[] InstalledJobProcessors { get; set; }

    [DataMember]
    public string StartFilterId { get; set; }

    [DataMember]
    public string StartFilterSource { get; set; }

    [DataMember]
    public bool ResetSortOrder { get; set; }

    [DataMember]
    public string PreviewDocuments { get; set; }

    [DataMember]
    public string JobList { get; set; }
  }
}
