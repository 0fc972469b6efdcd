using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.MicroKernel.Tests
{
	public interface IGreetingService
	{
		string Greet(string name);
	}

	/// <summary>
	/// A service of the test plug-in (this assembly, loaded as plug-in "TestPlugIn").
	/// </summary>
	[Service(typeof(IGreetingService))]
	public sealed class GreetingService : IGreetingService
	{
		private readonly IWorkItemManager workItemManager;

		public GreetingService([ServiceDependency] IWorkItemManager workItemManager)
		{
			this.workItemManager = workItemManager;
		}

		public bool HasWorkItemManager => workItemManager != null;

		public string Greet(string name) => "Hello " + name;
	}
}
