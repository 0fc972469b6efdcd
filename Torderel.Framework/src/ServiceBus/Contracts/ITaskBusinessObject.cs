using System.Collections.Generic;
using System;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Interface implementing basic functions of a task
    /// </summary>
    public interface ITaskBusinessObject
    {
        string TaskId { get; set; }

        string Body { get; set; }
        
        string Subject { get; set; }

        /// <summary>
        /// Due, schedule and reminder dates are nullable, so a task can leave any of them unset.
        /// </summary>
        DateTime? Due { get; set; }

        DateTime? ScheduleStart { get; set; }

        DateTime? ScheduleFinish { get; set; }

        bool Reminder { get; set; }

        DateTime? ReminderDate { get; set; }

        DateTime? CreatedDate { get; set; }

        long? CreatedBy { get; set; }

        int ScheduledWorkComplete { get; set; }

        /// <summary>
        /// Employees and Links have no setter, so callers fill or clear the returned list in place
        /// instead of replacing it.
        /// </summary>
        IList<int> Employees { get; }

        long? ClientId { get; set; }

        string Priority { get; set; }

        string State { get; set; }

        string Type { get; set; }

        IList<TaskLink> Links { get; }

        string ClientGuid { get; set; }
    }
}
