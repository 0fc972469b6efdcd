using System.IO;
using System.Reflection;
using Torderel.Framework.ConfigurationModel;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Provides a basic implementation of readonly configuration manager profile for loading configuration
	///   with configuration contexts from the shared xml configuration file.
	/// </summary>
	public abstract class ConfigurationContextXmlConfigProfile : IConfigurationManagerProfile
	{
		/// <summary>
		///   Populates the configuration sections to the supplied manager setup class.
		/// </summary>
		/// <param name="setup">
		///   The <see cref="IConfigurationManagerSetup"/> for the <see cref="IConfigurationManager"/>
		///   this <see cref="IConfigurationManagerProfile"/> should be applied from.
		/// </param>
		public void PopulateSetup(IConfigurationManagerSetup setup)
		{
			Assembly assembly = GetType().Assembly;
			// The assembly is that of the concrete derived type. For example, "C:\App\Lib.dll"
			// gives "C:\App\Lib.dll.config", so each subclass reads the config file next to its
			// own assembly.
			string fileName = assembly.Location + ".config";

			// A missing file is not an error: no sections are added to the setup.
			if (File.Exists(fileName))
			{
				IConfigurationManagerProfile xmlConfigProfile = new XmlConfigProfile(fileName);
				xmlConfigProfile.PopulateSetup(setup);
			}
		}
	}
}
