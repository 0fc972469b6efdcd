/*
 * Describes a task to create: its text, scheduling and reminder dates, creator, work value,
 * assigned employee ids, client, priority, state, type and links. The receiver fills in IsCreated
 * and ClientGuid to report the outcome. The two collections are get-only and are created on first
 * access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
  /// <summary>
  /// Represents the serializable information about a PDV related Task data
  /// that is requestet from a PDV tasks client.
  /// </summary>
  [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
  [DsbKnownType]
  public class CreateTask : BusinessObject, ITaskBusinessObject
  {
    /// <summary>
    /// Both backing fields stay null until Links or Employees is first read.
    /// </summary>
    private IList<TaskLink> _links;
    private IList<int> _employees;

    [DataMember]
    public string TaskId { get; set; }

    [DataMember]
    public string Body { get; set; }

    [DataMember]
    public string Subject { get; set; }

    [DataMember]
    public DateTime? Due { get; set; }

    [DataMember]
    public DateTime? ScheduleStart { get; set; }

    [DataMember]
    public DateTime? ScheduleFinish { get; set; }

    /// <summary>
    /// Nothing ties the flag to ReminderDate, so the flag can be true while the date is null.
    /// </summary>
    [DataMember]
    public bool Reminder { get; set; }

    [DataMember]
    public DateTime? ReminderDate { get; set; }

    [DataMember]
    public DateTime? CreatedDate { get; set; }

    [DataMember]
    public long? CreatedBy { get; set; }

    [DataMember]
    public int ScheduledWorkComplete { get; set; }

    /// <summary>
    /// The list is created lazily, so callers can add ids without a null check; every read returns
    /// the same list.
    /// </summary>
    [DataMember]
    public IList<int> Employees => _employees ?? (_employees = new List<int>());

    [DataMember]
    public long? ClientId { get; set; }

    [DataMember]
    public string Priority { get; set; }

    [DataMember]
    public string State { get; set; }

    [DataMember]
    public string Type { get; set; }

    [DataMember]
    public IList<TaskLink> Links => _links ?? (_links = new List<TaskLink>());

    /// <summary>
    /// Gets or sets a value whether output processing for the creation of the task succeeded.
    /// </summary>
    [DataMember]
    public bool IsCreated { get; set; }

    /// <summary>
    /// Gets or sets the client GUID received from the server if task creation succeeded.
    /// </summary>
    [DataMember]
    public string ClientGuid { get; set; }
  }
}
