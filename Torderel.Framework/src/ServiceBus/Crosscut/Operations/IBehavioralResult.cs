using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
    /// <summary>
    /// Defines a result carrying behaviour to be performed on the client side.
    /// </summary>
    public interface IBehavioralResult
    {
        /// <summary>
        /// Performs the initialization.
        /// </summary>
        /// <param name="parentWorkItem">The parent work item.</param>
        [ContractAnnotation("parentWorkItem:null => halt")]
        void PerformInit([NotNull] WorkItem parentWorkItem);

        /// <summary>
        /// Performs the use of the result.
        /// </summary>
        /// <param name="parentWorkItem">The parent work item.</param>
        /// <param name="repository">The repository.</param>
        [ContractAnnotation("parentWorkItem:null => halt; repository:null => halt")]
        void PerformUse([NotNull] WorkItem parentWorkItem, [NotNull] IRepository repository);
    }
}
