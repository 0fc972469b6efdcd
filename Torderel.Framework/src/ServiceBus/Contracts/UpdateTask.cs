using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;
using System.Xml.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.UpdateTask
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class UpdateTask : BusinessObject, ITaskBusinessObject
    {
        /// <summary>
        /// Both fields stay null until their getters first run.
        /// </summary>
        private IList<TaskLink> _links;
        private IList<int> _employees;

        /// <summary>
        /// Gets or sets the id of the TM task.
        /// </summary>
        [DataMember]
        public string TaskId { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        [DataMember]
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        [DataMember]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the due date.
        /// </summary>
        [DataMember]
        public DateTime? Due { get; set; }

        /// <summary>
        /// Gets or sets the schedule start.
        /// </summary>
        [DataMember]
        public DateTime? ScheduleStart { get; set; }

        /// <summary>
        /// Gets or sets the schedule finish.
        /// </summary>
        [DataMember]
        public DateTime? ScheduleFinish { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a reminder should be shown.
        /// </summary>
        [DataMember]
        public bool Reminder { get; set; }

        /// <summary>
        /// Gets or sets the reminder date.
        /// </summary>
        [DataMember]
        public DateTime? ReminderDate { get; set; }

        /// <summary>
        /// Gets or sets the created date.(User must have TaskAdministration-Flag)
        /// </summary>
        [DataMember]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the individual of creator.(User must have TaskAdministration-Flag)
        /// </summary>
        [DataMember]
        public long? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the scheduled work complete.
        /// </summary>
        [DataMember]
        public int ScheduledWorkComplete { get; set; }

        /// <summary>
        /// Gets the employees.
        /// </summary>
        [DataMember]
        [XmlArray("employees"), XmlArrayItem(typeof(int))]
        public IList<int> Employees
        {
            // This property is a DataMember, so DataContractSerializer writes it. It also
            // carries XmlArray attributes, which name it an "employees" array of ints.
            get { return _employees ?? (_employees = new List<int>()); }
        }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        [DataMember]
        public long? ClientId { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        [DataMember]
        public string Priority { get; set; }

        /// <summary>
        /// Gets or sets the TM state.
        /// </summary>
        [DataMember]
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the TM type.
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Gets the links.
        /// </summary>
        [DataMember]
        public IList<TaskLink> Links
        {
            // Lazily created and get-only, like Employees. Items are added to the returned list,
            // so it is never null.
            get { return _links ?? (_links = new List<TaskLink>()); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is updated.
        /// </summary>
        /// <value><c>true</c> if this instance is updated; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsUpdated { get; set; }

        /// <summary>
        /// Gets or sets the client GUID.
        /// </summary>
        /// <value>The client GUID.</value>
        [DataMember]
        public string ClientGuid { get; set; }
    }
}
