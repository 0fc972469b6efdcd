using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus
{
    public static class WorkItemExtension
    {
        public static IRepository GetRepository(this WorkItem currentWorkItem)
        {
            // Walks up the parents to the nearest process work item. The cast throws if the root
            // is reached without one.
            while ((currentWorkItem as BaseProcessWorkItem == null) && currentWorkItem.Parent != null)
            {
                currentWorkItem = currentWorkItem.Parent;
            }
            return ((BaseProcessWorkItem)currentWorkItem).Repository;
        }
    }
}
