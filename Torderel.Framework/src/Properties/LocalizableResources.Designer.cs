using System.Globalization;
using System.Resources;

namespace Torderel.Framework.Properties
{
	/// <summary>
	/// The strings of LocalizableResources.resx.
	/// </summary>
	internal static class LocalizableResources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
					resourceManager = new ResourceManager("Torderel.Framework.Properties.LocalizableResources", typeof(LocalizableResources).Assembly);
				return resourceManager;
			}
		}

		internal static CultureInfo Culture { get; set; }

		/// <summary>The type {0} does not support data object locking.</summary>
		internal static string DataLockNotSupported => ResourceManager.GetString("DataLockNotSupported", Culture);

		/// <summary>The descriptor of the authorization entry is not valid.</summary>
		internal static string InvalidDescriptor => ResourceManager.GetString("InvalidDescriptor", Culture);

		/// <summary>No descriptor type is registered for the key &#x27;{0}&#x27;.</summary>
		internal static string NotRegistered => ResourceManager.GetString("NotRegistered", Culture);

		/// <summary>The type {0} is not derived from {1}.</summary>
		internal static string NotSubclass => ResourceManager.GetString("NotSubclass", Culture);

		/// <summary>The authorization data contains illegal characters.</summary>
		internal static string NukoIllegalData => ResourceManager.GetString("NukoIllegalData", Culture);

		/// <summary>The security manager is not configured correctly.</summary>
		internal static string SecurityManagerConfigurationError => ResourceManager.GetString("SecurityManagerConfigurationError", Culture);

		/// <summary>Unexpected error</summary>
		internal static string UnhandledExceptionTitle => ResourceManager.GetString("UnhandledExceptionTitle", Culture);

		/// <summary>The type {0} has no public constructor taking a DescriptorString.</summary>
		internal static string WrongConstructor => ResourceManager.GetString("WrongConstructor", Culture);
	}
}
