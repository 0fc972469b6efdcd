/*
 * Carries the id of a task to delete. On return it reports whether deletion succeeded and holds
 * the client GUID received from the server.
 */
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  /// <summary>
  /// Represents the serializable information about a PDV related Task data
  /// that is requestet from a PDV tasks client.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class DeleteTask : BusinessObject
  {
    [DataMember]
    public string TaskId { get; set; }

    /// <summary>
    /// False by default, so an unanswered request reads as not deleted.
    /// </summary>
    [DataMember]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the client GUID received from the server if task creation succeeded.
    /// </summary>
    [DataMember]
    public string ClientGuid { get; set; }
  }
}
