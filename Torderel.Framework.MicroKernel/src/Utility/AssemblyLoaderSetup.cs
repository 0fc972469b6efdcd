/*
 * Defines the loader service's contract and its settings, and maps those settings to and from
 * their configuration XML object. The data constructor reads an AssemblyLoaderSetupXml, and
 * GetConfigurationData writes one back from the current values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Utility
{
	/// <summary>
	/// Loads assemblies by name or file, searching the configured search paths.
	/// </summary>
	public interface IAssemblyLoaderService
	{
		[NotNull]
		IAssemblyLoaderSetup Setup { get; set; }

		[NotNull]
		Assembly LoadAssembly([NotNull] string assemblyFile);

		[NotNull]
		Assembly LoadAssembly([NotNull] string assemblyFile, [CanBeNull] ICollection<string> additionalSearchPath, bool additionalSearchPathFirst);

		[NotNull]
		Assembly LoadAssemblyFrom([NotNull] string assemblyFullPath);

		[NotNull]
		Assembly LoadAssembly([NotNull] AssemblyName assemblyRef);

		[NotNull]
		AssemblyName ParseAssemblyDisplayName([NotNull] string assemblyName);

		bool ValidateAssemblyName([NotNull] Assembly assembly, [NotNull] AssemblyName assemblyName);
	}

	/// <summary>
	/// The settings of the assembly loader.
	/// </summary>
	public interface IAssemblyLoaderSetup
	{
		/// <summary>
		/// Whether the search paths are searched before the application's own directory.
		/// </summary>
		bool SearchPathFirst { get; set; }

		/// <summary>
		/// Whether plug-in assemblies are always reflected.
		/// </summary>
		bool ForcePlugInReflection { get; set; }

		[NotNull]
		IList<string> SearchPath { get; }
	}

	/// <summary>
	/// The assembly loader section (<c>assemblyLoader</c>).
	/// </summary>
	[ConfigurationSerializable(typeof(AssemblyLoaderSetupXml))]
	public sealed class AssemblyLoaderSetup : IAssemblyLoaderSetup, IConfigurationSerializable
	{
		private readonly List<string> searchPath = new List<string>();

		public AssemblyLoaderSetup()
		{
		}

		public AssemblyLoaderSetup([NotNull] object data)
		{
			var setupXml = data as AssemblyLoaderSetupXml;
			// Any other object, or null, is refused with the type's name in the message; for null
			// the name is empty.
			if (setupXml == null)
				throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NotSupportedSerializationType, data == null ? string.Empty : data.GetType().ToString()));

			ForcePlugInReflection = setupXml.ForcePlugInReflection;
			// The flag is true only when the XML both specifies it and sets it to true; an absent
			// flag reads as false.
			SearchPathFirst = setupXml.SearchPathsFirstSpecified && setupXml.SearchPathsFirst;
			if (setupXml.SearchPaths != null)
				searchPath.AddRange(setupXml.SearchPaths.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Value));
		}

		public bool SearchPathFirst { get; set; }

		public bool ForcePlugInReflection { get; set; }

		public IList<string> SearchPath
		{
			// This is the live list, so edits through it change what GetConfigurationData writes.
			get { return searchPath; }
		}

		public object GetConfigurationData()
		{
			// The flag is always written as specified, so an absent flag that was loaded is
			// written back as an explicit false.
			return new AssemblyLoaderSetupXml
			{
				ForcePlugInReflection = ForcePlugInReflection,
				SearchPathsFirst = SearchPathFirst,
				SearchPathsFirstSpecified = true,
				SearchPaths = searchPath.Select(p => new PathXml { Value = p }).ToArray()
			};
		}
	}
}
