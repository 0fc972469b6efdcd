/*
 * Tests for the settings manager of a booted TestApplication, using settings contexts whose
 * configuration and data files sit in a temporary directory created for each test. Each test adds
 * contexts, writes TestSettings under a section name and flushes them with WriteAllSettings. One
 * test checks reads with and without fallback to another context, and the data files written at
 * shutdown. The other checks injection into a SettingsDependency property. xUnit builds a new
 * instance for every test, so the constructor and Dispose give each test its own directory and
 * remove it with all its files afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.SettingsModel;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	/// <summary>
	/// Serialized as a testSettings element with Value in its value attribute; the file assertions
	/// at the end search for exactly that value="..." form.
	/// </summary>
	[XmlRoot("testSettings")]
	public class TestSettings : ISettings
	{
		[XmlAttribute("value")]
		public string Value { get; set; }

		/// <summary>
		/// Kept out of the XML; the tests set it to true on every instance they pass to
		/// WriteSettings.
		/// </summary>
		[XmlIgnore]
		public bool IsDirty { get; set; }

		public void PrepareSaving()
		{
		}
	}

	public class SettingsTests : IDisposable
	{
		/// <summary>
		/// Its property asks for section "main" from context "default" with AutoSave off. The
		/// second test sets the active context to "user" and expects this property to still get the
		/// value from "default".
		/// </summary>
		public class DefaultSettingsConsumer
		{
			[SettingsDependency("main", SettingsContextKey = "default", AutoSave = false)]
			public TestSettings Settings { get; set; }
		}

		/// <summary>
		/// The GUID in "N" format gives 32 hex digits without hyphens, so test runs never share a
		/// directory.
		/// </summary>
		private readonly string directory = Path.Combine(Path.GetTempPath(), "MicroKernelTests-" + Guid.NewGuid().ToString("N"));

		public SettingsTests()
		{
			Directory.CreateDirectory(directory);
		}

		public void Dispose() => Directory.Delete(directory, true);

		/// <summary>
		/// A settings context's configuration: the TestSettings section stored in its own XML file.
		/// </summary>
		private string WriteContextConfiguration(string name)
		{
			// For name "user" this yields user.config and user.settings.xml. The config maps the
			// TestSettings section to storage provider "data", an XmlFileStorageProvider whose
			// FileName parameter points at the data file.
			string configFile = Path.Combine(directory, name + ".config");
			string dataFile = Path.Combine(directory, name + ".settings.xml");
			File.WriteAllText(configFile,
				"<configuration><sectionData section=\"Torderel.Framework.ConfigurationModel.ConfigurationManagerSetup\"><configurationManager>" +
				"<sections><section typeName=\"" + typeof(TestSettings).FullName + "\" version=\"1.0\" sectionHandlerRef=\"__ProfileSectionHandler\" storageProviderRef=\"data\" /></sections>" +
				"<storageProviders><storageProvider key=\"data\" typeKeyRef=\"Torderel.Framework.ConfigurationModel.XmlFileStorageProvider\" protocolTypeKeyRef=\"Torderel.Framework.ConfigurationModel.XmlProtocol\">" +
				"<customParameters><customParameter key=\"FileName\" value=\"" + dataFile + "\" /></customParameters></storageProvider></storageProviders>" +
				"</configurationManager></sectionData></configuration>");
			return configFile;
		}

		[Fact]
		public void SettingsAreReadPerContextWithFallbackAndSavedToTheContextsStorage()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				var manager = app.RootWorkItem.Services.Get<ISettingsManager>(true);
				// Only the "user" context names "default" in the fourth argument; in the second
				// test it is null.
				manager.AddNewSettingsContext("default", "Default", "defaults", null, new Dictionary<string, string> { { "location", WriteContextConfiguration("default") } });
				manager.AddNewSettingsContext("user", "User", "user settings", "default", new Dictionary<string, string> { { "location", WriteContextConfiguration("user") } });

				manager.WriteSettings("default", new TestSettings { Value = "from default", IsDirty = true }, "main");
				manager.WriteAllSettings();

				// "user" has no own "main" yet. With the last argument true the read returns the
				// value written to "default"; with it false and SetNull the read gives null.
				var fallback = manager.ReadSettings<TestSettings>("user", "main", false, NotPresentBehavior.Throw, true);
				Assert.Equal("from default", fallback.Value);
				Assert.Null(manager.ReadSettings<TestSettings>("user", "main", false, NotPresentBehavior.SetNull, false));

				manager.WriteSettings("user", new TestSettings { Value = "own", IsDirty = true }, "main");
				manager.WriteAllSettings();
				// Once "user" holds its own "main", the same read returns "own" rather than the
				// value from "default".
				Assert.Equal("own", manager.ReadSettings<TestSettings>("user", "main", false, NotPresentBehavior.Throw, true).Value);

				// A section name never written, read with NotPresentBehavior.Throw, raises an
				// exception even with the last argument true.
				Assert.ThrowsAny<Exception>(() => manager.ReadSettings<TestSettings>("user", "other", false, NotPresentBehavior.Throw, true));
			}
			finally
			{
				// Shutdown sits in finally so the application ends even when an assertion fails;
				// the file checks below only run after it.
				app.Shutdown();
			}

			// The settings contexts write their storage at the latest when the application ends.
			Assert.Contains("value=\"own\"", File.ReadAllText(Path.Combine(directory, "user.settings.xml")));
			Assert.Contains("value=\"from default\"", File.ReadAllText(Path.Combine(directory, "default.settings.xml")));
		}

		[Fact]
		public void ADependencyWithAContextKeyIsReadFromThatContext()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				var manager = app.RootWorkItem.Services.Get<ISettingsManager>(true);
				manager.AddNewSettingsContext("default", "Default", "defaults", null, new Dictionary<string, string> { { "location", WriteContextConfiguration("default") } });
				manager.AddNewSettingsContext("user", "User", "user settings", null, new Dictionary<string, string> { { "location", WriteContextConfiguration("user") } });
				manager.WriteSettings("default", new TestSettings { Value = "from default", IsDirty = true }, "main");
				manager.WriteSettings("user", new TestSettings { Value = "own", IsDirty = true }, "main");
				manager.WriteAllSettings();
				manager.ActiveSettingsContextKey = "user";

				var consumer = app.RootWorkItem.Items.AddNew<DefaultSettingsConsumer>();

				Assert.Equal("from default", consumer.Settings.Value);
			}
			finally
			{
				app.Shutdown();
			}
		}
	}
}
