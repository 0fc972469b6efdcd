using System.Collections.ObjectModel;
using System.Globalization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.AdditionalLocalizationModel
{
    /// <summary>
    /// Public contract of class AdditionalLocalizationManager (no singleton, class AdditionalLocalizationManager is used by CAB module initializer
    /// for AdditionalLocalization module).
    /// </summary>
    public interface IAdditionalLocalizationManager
    {
        /// <summary>
        /// Collection of all added AdditionalLocalizationHandlers.
        /// </summary>
        [NotNull]
        ReadOnlyCollection<IAdditionalLocalizationHandler> AdditionalLocalizationHandlers { get; }

        /// <summary>
        /// Handles the i18n process for all by AddAdditionalLocalizationHandler(...) added AdditionalLocalizationHandlers.
        /// </summary>
        /// <param name="culture">Culture</param>
        void Localize(CultureInfo culture);

        /// <summary>
        /// Adds a AdditionalLocalizationHandler.
        /// </summary>
        /// <param name="key">Unique key for the AdditionalLocalizationHandler.</param>
        /// <param name="handler">The AdditionalLocalizationHandler.</param>
        [ContractAnnotation("key:null => halt")]
        void AddAdditionalLocalizationHandler([NotNull] string key, IAdditionalLocalizationHandler handler);

        /// <summary>
        /// Gets an individual AdditionalLocalizationHandler.
        /// </summary>
        /// <param name="key">Unique key of the AdditionalLocalizationHandler, which should be returned.</param>
        /// <returns>The AdditionalLocalizationHandler.</returns>
        [CanBeNull]
        IAdditionalLocalizationHandler GetAdditionalLocalizationHandler(string key);
    }
}
