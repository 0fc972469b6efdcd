using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
	#region IConfigurationManagerSetup
	/// <summary>
	/// All three collections are get-only and never null, so callers add entries to them instead of
	/// replacing them.
	/// </summary>
	public interface IConfigurationManagerSetup
	{

		#region Members
		bool CleanupCache { get; set; }

		[NotNull]
		IKeyedObjectCollection<ISectionSetup> Sections
		{
			get;
		}

		[NotNull]
		IKeyedObjectCollection<ISectionHandlerSetup> SectionHandlers
		{
			get;
		}

		[NotNull]
		IKeyedObjectCollection<IStorageProviderSetup> StorageProviders
		{
			get;
		}
		#endregion
	}
	#endregion
}
