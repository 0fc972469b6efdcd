using System.Globalization;
using System.Resources;

namespace Torderel.Framework.AdditionalLocalizationModel
{
	/// <summary>
	/// Handler for additional localizations.
	/// </summary>
	public interface IAdditionalLocalizationHandler
	{
		/// <summary>
		/// Localizes the item for the given culture.
		/// </summary>
		/// <param name="culture">Culture, for which the item should be localized.</param>
		void Localize(CultureInfo culture);

		/// <summary>
		/// Adds additional localization infos to the given parameters.
		/// </summary>
		/// <param name="localizationItem">Item for which additional localization infos may be added.</param>
		/// <param name="resourceManager">Resource manager to get resources from.</param>
		/// <param name="localizeForCurrentUICulture">
		/// Specifies whether the additional localization infos should be added
		/// for the current UI culture.
		/// </param>
		void AddLocalizationInfos( object localizationItem, ResourceManager resourceManager,
		                           bool localizeForCurrentUICulture );
	}
}
