using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.WorkItemModel.Services
{
	/// <summary>
	/// Told by every work item whose status changes, so it can keep one work item active.
	/// </summary>
	public interface IWorkItemActivationService
	{
		void ChangeStatus([NotNull] WorkItem item);
	}

	/// <summary>
	/// Keeps one work item active at a time: activating a work item deactivates the one that was
	/// active before.
	/// </summary>
	public class SimpleWorkItemActivationService : IWorkItemActivationService
	{
		private readonly object syncRoot = new object();
		private WorkItem activeWorkItem;

		public void ChangeStatus(WorkItem item)
		{
			Guard.ArgumentNotNull(item, "item");
			WorkItem toDeactivate = null;
			lock (syncRoot)
			{
				if (item.Status == WorkItemStatus.Active && !ReferenceEquals(item, activeWorkItem))
				{
					toDeactivate = activeWorkItem;
					activeWorkItem = item;
				}
				else if (item.Status != WorkItemStatus.Active && ReferenceEquals(item, activeWorkItem))
				{
					activeWorkItem = null;
				}
			}

			// A parent stays active while one of its children is activated.
			if (toDeactivate != null && toDeactivate.Status == WorkItemStatus.Active && !IsAncestor(toDeactivate, item))
				toDeactivate.Deactivate();
		}

		private static bool IsAncestor(WorkItem candidate, WorkItem item)
		{
			for (WorkItem current = item.Parent; current != null; current = current.Parent)
			{
				if (ReferenceEquals(current, candidate))
					return true;
			}
			return false;
		}
	}
}
