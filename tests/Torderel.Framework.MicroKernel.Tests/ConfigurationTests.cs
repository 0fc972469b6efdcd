/*
 * Exercises the configuration manager service of a booted application: reading and writing
 * sections through file, sequence and profile storage providers, converting section data stored in
 * an older version, and saving work item state through a persistence service. The section classes
 * at the top are serialized as XML, so their XmlRoot and XmlAttribute names must match the stored
 * data. Two tests delete a fixed file in the base directory before booting, so data left by
 * earlier runs cannot change the values they expect.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Framework.MicroKernel.Tests
{
	[XmlRoot("testOptions")]
	public class TestOptions
	{
		[XmlAttribute("color")]
		public string Color { get; set; }

		[XmlAttribute("size")]
		public int Size { get; set; }
	}

	/// <summary>
	/// Version 2.0 of the options: "size" became "dimension".
	/// </summary>
	[XmlRoot("testOptions")]
	[ConfigurationDataVersion("2.0", VersionConverter = typeof(OptionsVersionConverter))]
	public class TestOptionsV2
	{
		[XmlAttribute("color")]
		public string Color { get; set; }

		[XmlAttribute("dimension")]
		public int Dimension { get; set; }
	}

	/// <summary>
	/// Converts XML protocol data between version 1.0 and the 2.0 shape of TestOptionsV2 by
	/// renaming one attribute on the root element. Only 1.0 is accepted, in either direction.
	/// </summary>
	public sealed class OptionsVersionConverter : IVersionConverter
	{
		public bool CanTransformToVersion(string version) => version == "1.0";

		public bool CanTransformFromVersion(string version) => version == "1.0";

		/// <summary>
		/// Going down to 1.0, dimension is written back as size.
		/// </summary>
		public void TransformToVersion(object protocol, string version) => Rename((XmlProtocol)protocol, "dimension", "size");

		public void TransformFromVersion(object protocol, string version) => Rename((XmlProtocol)protocol, "size", "dimension");

		private static void Rename(XmlProtocol protocol, string from, string to)
		{
			// The navigator's XML is copied into a new document so that it can be edited; the
			// edited document then replaces the protocol's data.
			var document = new System.Xml.XmlDocument();
			document.LoadXml(protocol.XmlData.OuterXml);
			var element = document.DocumentElement;
			// If the source attribute is absent, GetAttribute returns an empty string, and the
			// target attribute is set to that empty value.
			element.SetAttribute(to, element.GetAttribute(from));
			element.RemoveAttribute(from);
			// A new navigator starts on the document node; moving to the first child puts it on
			// the root element.
			protocol.XmlData = document.CreateNavigator();
			protocol.XmlData.MoveToFirstChild();
		}
	}

	[XmlRoot("testLimits")]
	public class TestLimits
	{
		[XmlAttribute("max")]
		public int Max { get; set; }
	}

	public class ConfigurationTests
	{
		[Fact]
		public void SequenceProviderReadsTheEmbeddedDefaultsUntilThePrimaryFileHoldsTheSection()
		{
			string limitsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MicroKernelTests.limits.xml");
			File.Delete(limitsFile);
			var app = new TestApplication();
			app.Boot();
			try
			{
				var repository = app.RootWorkItem.Services.Get<IConfigurationManager>(true);
				// With the limits file deleted above, the 10 has to come from the defaults the
				// sequence provider falls back to.
				Assert.Equal(10, repository.Read<TestLimits>("upload").Max);

				// The write creates the limits file, and the next read prefers it over the
				// defaults.
				repository.Write(typeof(TestLimits), new TestLimits { Max = 25 }, "upload");

				Assert.Equal(25, repository.Read<TestLimits>("upload").Max);
				Assert.True(File.Exists(limitsFile));
			}
			finally
			{
				app.Shutdown();
			}
		}

		[Fact]
		public void SequenceProviderWithOnlyAPrimaryWritesAndReadsThroughIt()
		{
			string directory = Path.Combine(Path.GetTempPath(), "MicroKernelTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(directory);
			string configFile = Path.Combine(directory, "component.config");
			// The component profile maps TestLimits to a sequence provider whose only parameter is
			// Primary. That primary is an XML file provider writing limits.xml into the temporary
			// directory.
			File.WriteAllText(configFile,
				"<configuration><sectionData section=\"Torderel.Framework.ConfigurationModel.ConfigurationManagerSetup\"><configurationManager>" +
				"<sections><section typeName=\"" + typeof(TestLimits).FullName + "\" version=\"1.0\" sectionHandlerRef=\"__ProfileSectionHandler\" storageProviderRef=\"sequence\" /></sections>" +
				"<storageProviders><storageProvider key=\"sequence\" typeKeyRef=\"Torderel.Framework.ConfigurationModel.SequenceStorageProvider\" protocolTypeKeyRef=\"Torderel.Framework.ConfigurationModel.XmlProtocol\">" +
				"<customParameters><customParameter key=\"Primary\" value=\"file\" /></customParameters></storageProvider>" +
				"<storageProvider key=\"file\" typeKeyRef=\"Torderel.Framework.ConfigurationModel.XmlFileStorageProvider\" protocolTypeKeyRef=\"Torderel.Framework.ConfigurationModel.XmlProtocol\">" +
				"<customParameters><customParameter key=\"FileName\" value=\"" + Path.Combine(directory, "limits.xml") + "\" /></customParameters></storageProvider></storageProviders>" +
				"</configurationManager></sectionData></configuration>");
			var app = new TestApplication();
			app.Boot();
			try
			{
				var repository = app.RootWorkItem.Services.Get<IConfigurationManager>(true);
				// The third argument is the context location, so every file of this test stays
				// inside the directory deleted in finally.
				var context = new ConfigurationContext("primaryOnly", new XmlConfigProfile(configFile), directory);

				repository.Write<TestLimits>(new TestLimits { Max = 3 }, "upload", context);

				Assert.Equal(3, repository.Read<TestLimits>("upload", context).Max);
			}
			finally
			{
				app.Shutdown();
				Directory.Delete(directory, true);
			}
		}

		[Fact]
		public void SectionDataOfAnOlderVersionIsConvertedWhenRead()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				// The read goes through the converter named by ConfigurationDataVersion, which
				// renames a 1.0 size attribute to dimension before deserialization fills
				// Dimension.
				var options = app.RootWorkItem.Services.Get<IConfigurationManager>(true).Read<TestOptionsV2>();

				Assert.Equal("green", options.Color);
				Assert.Equal(5, options.Dimension);
			}
			finally
			{
				app.Shutdown();
			}
		}

		private static string OptionsFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MicroKernelTests.options.xml");

		[Fact]
		public void SectionWrittenThroughTheXmlFileProviderIsReadBackByTheNextApplication()
		{
			// Deleting the options file first makes the TryRead below start with no stored
			// section.
			File.Delete(OptionsFile);

			var first = new TestApplication();
			first.Boot();
			try
			{
				var repository = first.RootWorkItem.Services.Get<IConfigurationManager>(true);
				// TryRead returns false, rather than throwing, when the named section is absent.
				Assert.False(repository.TryRead(out TestOptions missing, "blue"));
				repository.Write(typeof(TestOptions), new TestOptions { Color = "blue", Size = 3 }, "blue");
				repository.Write(typeof(TestOptions), new TestOptions { Color = "red", Size = 7 }, "red");
			}
			finally
			{
				first.Shutdown();
			}

			// Checked after the first application has shut down; by then both written sections
			// must be in the file under the full type name.
			Assert.Contains("section=\"Torderel.Framework.MicroKernel.Tests.TestOptions\"", File.ReadAllText(OptionsFile));

			// A freshly booted second application can only know what the file holds, so these
			// reads prove the sections were persisted and not just kept in memory.
			var second = new TestApplication();
			second.Boot();
			try
			{
				var repository = second.RootWorkItem.Services.Get<IConfigurationManager>(true);
				Assert.True(repository.TryRead(out TestOptions red, "red"));
				Assert.Equal(7, red.Size);
				Assert.Equal("blue", repository.Read<TestOptions>("blue").Color);
			}
			finally
			{
				second.Shutdown();
			}
		}

		[Fact]
		public void WorkItemStateIsSavedAndLoadedThroughThePersistenceService()
		{
			var app = new TestApplication();
			app.Boot();
			try
			{
				WorkItem root = app.RootWorkItem;
				// The persistence service must be in the root services before Save and Load are
				// called, because both go through it.
				root.Services.AddNew<ConfigurationManagerStatePersistenceService, IStatePersistenceService>();
				WorkItem child = root.WorkItems.AddNew<WorkItem>("stateful");
				child.State["customer"] = "Miller";
				child.State["count"] = 3;
				Assert.True(child.State.HasChanges);

				child.Save();
				// A successful Save clears HasChanges.
				Assert.False(child.State.HasChanges);

				child.State["customer"] = "changed";
				// Load replaces the changed value with the saved one.
				child.Load();

				Assert.Equal("Miller", child.State["customer"]);
				Assert.Equal(3, child.State["count"]);
				// The saved state is stored under the ID of the child's State.
				Assert.True(root.Services.Get<IStatePersistenceService>().Contains(child.State.ID));
			}
			finally
			{
				app.Shutdown();
			}
		}
	}
}
