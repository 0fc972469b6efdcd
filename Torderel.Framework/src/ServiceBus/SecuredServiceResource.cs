using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    ///     Class managing a resource from service pool that can be locked using statement block to force
    ///     resource survival on workitem level. <see cref="WorkItem.LockServiceObjects" />
    /// </summary>
    public class SecuredServiceResource<T> : BaseSecuredResource<T>
    {
        [ContractAnnotation("workItem:null => halt")]
        public void CreateResource([NotNull] WorkItem workItem)
        {
            Guard.ArgumentNotNull(workItem, "workItem");
            // Takes the service from the work item's service container; the lock is separate and
            // only done by subclasses.
            Resource = workItem.Services.Get<T>();
        }
    }
}
