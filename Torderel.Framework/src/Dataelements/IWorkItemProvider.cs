using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Implemented by a type descriptor context's container or instance that can tell the work
    /// item the data element conversion runs in.
    /// </summary>
    public interface IWorkItemProvider
    {
        WorkItem GetWorkItem();
    }
}
