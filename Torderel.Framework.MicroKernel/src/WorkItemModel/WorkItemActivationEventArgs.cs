using System;


namespace Torderel.Framework.WorkItemModel
{
    /// <summary>
    /// <para> This class contains the data needed for WorkItem Activation events.</para>
    /// </summary>
    public class WorkItemActivationEventArgs : EventArgs
    {
        private readonly WorkItem workItem;

        public WorkItemActivationEventArgs(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public WorkItem WorkItem
        {
            get { return this.workItem; }
        }
    }
}
