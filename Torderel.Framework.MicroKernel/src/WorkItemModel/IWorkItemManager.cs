using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.WorkItemModel
{
	/// <summary>
	/// Creates work items by the key or type they are registered under in the type catalog.
	/// </summary>
	public interface IWorkItemManager
	{
		[CanBeNull]
		WorkItem GetWorkItem([NotNull] WorkItem parentWorkItem, [NotNull] string registrationKey);

		[CanBeNull]
		WorkItem GetWorkItem([NotNull] WorkItem parentWorkItem, [NotNull] Type workItemType);

		[CanBeNull]
		T GetWorkItem<T>([NotNull] WorkItem parentWorkItem) where T : class;
	}
}
