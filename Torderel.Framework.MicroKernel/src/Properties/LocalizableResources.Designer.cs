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

		internal static string Diagnostics_PlugInExceptionWrapperText => ResourceManager.GetString("Diagnostics_PlugInExceptionWrapperText", Culture);

		internal static string Diagnostics_TypeLoadExceptionWrapperText => ResourceManager.GetString("Diagnostics_TypeLoadExceptionWrapperText", Culture);

		internal static string Diagnostics_UnhandledExceptionHandlerFallbackText => ResourceManager.GetString("Diagnostics_UnhandledExceptionHandlerFallbackText", Culture);

		internal static string Diagnostics_UnhandledExceptionHandlertext => ResourceManager.GetString("Diagnostics_UnhandledExceptionHandlertext", Culture);

		internal static string SOLVERIA00011 => ResourceManager.GetString("SOLVERIA00011", Culture);

	}
}
