using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLanguage
{
    /// <summary>
    /// Error "2304" (Language Setting Not Available); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorLanguageSettingNotAvailable : ConfigDBErrorBase
    {
        public CdbErrorLanguageSettingNotAvailable(object sender, params object[] details)
            : base(sender, "2304", 0, details)
        {
        }
    }
}
