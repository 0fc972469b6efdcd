using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.MicroKernel.Tests
{
	/// <summary>
	/// An application on ApplicationBase that reads its configuration from the test assembly's
	/// .config (frameworkConfiguration section), as the shells do.
	/// </summary>
	internal sealed class TestApplication : ApplicationBase<WorkItem>
	{
		public TestApplication()
		{
			ConfigurationProfile = new AppConfigProfile();
		}

		public bool RootWorkItemInitializedCalled { get; private set; }

		public string ApplicationName => Setup.Name;

		public void Boot() => Init();

		public void Shutdown() => Terminate();

		protected override void OnRootWorkItemInitialized() => RootWorkItemInitializedCalled = true;
	}
}
