using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.TaskManagementContext
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class TaskManagementContext : BusinessObject
    {
        private IList<CreateTask> _createTasks;
        private IList<GetTask> _getTasks;
        private IList<UpdateTask> _updateTasks;
        private IList<DeleteTask> _deleteTasks;

        /// <summary>
        /// Gets the supervised create tasks.
        /// </summary>
        /// <value>
        /// The supervised create tasks.
        /// </value>
        /// <remarks>
        /// CreateTask should not have internal Id and other metadata.
        /// </remarks>
        [DataMember]
        public IList<CreateTask> CreateTasks
        {
            // Each list is created lazily and the properties have no setters. The serializer fills
            // the list returned by the getter, so a context with no tasks of a kind still yields
            // an empty list, never null.
            get { return _createTasks ?? (_createTasks = new List<CreateTask>()); }
        }

        /// <summary>
        /// Gets the supervised get tasks.
        /// </summary>
        /// <value>
        /// The supervised get tasks.
        /// </value>
        [DataMember]
        public IList<GetTask> GetTasks
        {
            get { return _getTasks ?? (_getTasks = new List<GetTask>()); }
        }

        /// <summary>
        /// Gets the supervised update tasks.
        /// </summary>
        /// <value>
        /// The supervised update tasks.
        /// </value>
        [DataMember]
        public IList<UpdateTask> UpdateTasks
        {
            get { return _updateTasks ?? (_updateTasks = new List<UpdateTask>()); }
        }

        /// <summary>
        /// Gets the supervised delete tasks.
        /// </summary>
        /// <value>
        /// The supervised delete tasks.
        /// </value>
        [DataMember]
        public IList<DeleteTask> DeleteTasks
        {
            get { return _deleteTasks ?? (_deleteTasks = new List<DeleteTask>()); }
        }
    }
}
