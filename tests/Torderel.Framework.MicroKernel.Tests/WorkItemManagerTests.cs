/*
 * Checks that the work item manager creates work items by the ID in their WorkItem attribute, adds
 * them under the given parent, and keeps one instance of a singleton per parent. ReportWorkItem
 * counts how often its run starts and looks up a service in its own collection at that moment.
 */
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	[WorkItem("Tests.ReportWorkItem")]
	public class ReportWorkItem : WorkItem
	{
		public int RunCount { get; private set; }

		public IGreetingService Greeting { get; private set; }

		protected override void OnRunStarted()
		{
			// The base call comes first so that the framework's start handling runs before the
			// count and the lookup.
			base.OnRunStarted();
			RunCount++;
			Greeting = Services.Get<IGreetingService>();
		}
	}

	[WorkItem("Tests.SingletonWorkItem", Singleton = true)]
	public class SingletonWorkItem : WorkItem
	{
	}

	public class WorkItemManagerTests
	{
		[Fact]
		public void WorkItemRegisteredByIdIsCreatedUnderTheParentAndRun()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				var manager = app.RootWorkItem.Services.Get<IWorkItemManager>(true);

				var workItem = (ReportWorkItem)manager.GetWorkItem(app.RootWorkItem, "Tests.ReportWorkItem");
				workItem.Run();

				Assert.Equal(1, workItem.RunCount);
				Assert.Same(app.RootWorkItem, workItem.Parent);
				Assert.Equal(WorkItemStatus.Active, workItem.Status);
				// The child sees its parent's services.
				Assert.NotNull(workItem.Greeting);
				Assert.Contains(workItem, app.RootWorkItem.WorkItems.FindByType<ReportWorkItem>());

				// An unregistered ID gives null rather than an exception.
				Assert.Null(manager.GetWorkItem(app.RootWorkItem, "Tests.Unknown"));
				// A singleton is created once per parent.
				Assert.Same(manager.GetWorkItem(app.RootWorkItem, "Tests.SingletonWorkItem"), manager.GetWorkItem(app.RootWorkItem, "Tests.SingletonWorkItem"));

				// Terminating also takes the work item out of its parent's collection, as the last
				// check shows.
				workItem.Terminate();
				Assert.Equal(WorkItemStatus.Terminated, workItem.Status);
				Assert.DoesNotContain(workItem, app.RootWorkItem.WorkItems.FindByType<ReportWorkItem>());
			}
			finally
			{
				app.Shutdown();
			}
		}
	}
}
