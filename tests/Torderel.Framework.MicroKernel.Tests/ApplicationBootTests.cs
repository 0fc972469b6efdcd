/*
 * Boots a TestApplication and checks what the boot leaves behind: an active root work item whose
 * services hold the core framework services, and plug-in packages loaded from configuration. Every
 * test pairs Boot with Shutdown in a finally block, so a failed assertion still ends the
 * application. The second test also deletes its temporary configuration file in that block.
 */
using System;
using System.IO;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	public class ApplicationBootTests
	{
		[Fact]
		public void InitBuildsRootWorkItemWithCoreServicesAndReadsAppConfigAndTerminateDisposesIt()
		{
			var app = new TestApplication();
			app.Boot();
			// The root is captured before the try so that its status can still be checked after
			// Shutdown has ended the application.
			WorkItem root = app.RootWorkItem;
			try
			{
				Assert.Equal(WorkItemStatus.Active, root.Status);
				Assert.True(app.RootWorkItemInitializedCalled);
				// The application section comes from the frameworkConfiguration section of the .config.
				Assert.Equal("MicroKernelTests", app.ApplicationName);
				Assert.NotNull(root.Services.Get<ITypeCatalog>());
				Assert.NotNull(root.Services.Get<ITokenReplacer>());
				Assert.NotNull(root.Services.Get<IConfigurationManager>());
				Assert.NotNull(root.Services.Get<IPlugInManager>());
				Assert.NotNull(root.Services.Get<IWorkItemManager>());
				Assert.NotNull(root.Services.Get<ISettingsManager>());
			}
			finally
			{
				app.Shutdown();
			}
			// Checked outside the try: Shutdown must have run by now, and the root is expected to
			// have moved from Active to Terminated.
			Assert.Equal(WorkItemStatus.Terminated, root.Status);
		}
	}
}

namespace Torderel.Framework.MicroKernel.Tests
{
	public class PlugInPackageTests
	{
		[Fact]
		public void BootLoadsConfiguredPackageAndItsServiceClassLandsInTheRootServices()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				var plugInManager = app.RootWorkItem.Services.Get<Torderel.Framework.PlugInModel.IPlugInManager>(true);
				Assert.True(plugInManager.PlugIns.Contains("TestPlugIn"));
				// The dependency declared by the plug-in's assembly was loaded from its code base as well.
				Assert.True(plugInManager.PlugIns.Contains("TracingPlugIn"));

				var greeting = app.RootWorkItem.Services.Get<IGreetingService>(true);
				Assert.Equal("Hello Ann", greeting.Greet("Ann"));
				// The cast assumes the registered IGreetingService is the plug-in's
				// GreetingService; the flag shows that the instance was built with access to the
				// work item manager.
				Assert.True(((GreetingService)greeting).HasWorkItemManager);
			}
			finally
			{
				app.Shutdown();
			}
		}

		[Fact]
		public void ComponentConfigurationWithAnEmptyPlugInManagerSectionHasNoPackages()
		{
			// A new GUID in the name gives each run its own profile file, so repeated or parallel
			// runs never share one.
			string configFile = Path.Combine(Path.GetTempPath(), "MicroKernelTests-" + Guid.NewGuid().ToString("N") + ".config");
			// The profile registers the plug-in manager section through the profile section
			// handler and profile storage. Its section data is an empty plugInManager element, so
			// the section exists but lists no package.
			File.WriteAllText(configFile,
				"<configuration><sectionData section=\"Torderel.Framework.ConfigurationModel.ConfigurationManagerSetup\"><configurationManager>" +
				"<sections><section typeName=\"Torderel.Framework.PlugInModel.PlugInManagerSetup\" version=\"1.0\" sectionHandlerRef=\"__ProfileSectionHandler\" storageProviderRef=\"__ProfileStorageProvider\" /></sections>" +
				"</configurationManager></sectionData>" +
				"<sectionData section=\"Torderel.Framework.PlugInModel.PlugInManagerSetup\"><plugInManager xmlns=\"http://xml.torderel.de/Framework/PlugInModel/PlugInManager/v01\" /></sectionData></configuration>");
			var app = new TestApplication();
			app.Boot();
			try
			{
				var plugInManager = app.RootWorkItem.Services.Get<Torderel.Framework.PlugInModel.IPlugInManager>(true);
				var context = new ConfigurationContext("emptyComponent", new XmlConfigProfile(configFile));

				// The context reads this profile rather than the application configuration, so the
				// packages loaded at boot must not show up here.
				Assert.Empty(plugInManager.GetPlugInPackages(context));
			}
			finally
			{
				app.Shutdown();
				File.Delete(configFile);
			}
		}
	}
}
