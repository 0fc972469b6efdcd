using System.Xml.XPath;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Provides an implementation of a <see cref="IStorageProvider"/> for reading settings xml files.
	/// </summary>
	[StorageManagement(typeof (XmlFileStorageManager))]
	public class SettingsXmlFileProvider : XmlFileStorageProvider
	{
	}
}
