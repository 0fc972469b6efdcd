#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLanguage
{
    /// <summary>Für das Plugin &lt;%1&gt; stehen weder die gewünschte Sprache &lt;%2&gt; noch die Defaultsprache &lt;%3&gt; zur Verfügung.</summary>
	/// <remarks>Plugin-Name | Gewünschte Sprache | Defaultsprache</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoLoadableLanguage : ConfigDBErrorBase
    {
        /// <summary>
        /// The three values fill the %1, %2 and %3 placeholders of the summary in order: plugin,
        /// requested language, default language.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoLoadableLanguage(object sender, string kernkomponente, string gewünschteSprache, string defaultSprache) : base(sender, "2302", 0, kernkomponente, gewünschteSprache, defaultSprache) { }
    }
    /// <summary>Für Plugin &lt;%1&gt; stehen zu den Sprache &lt;%2&gt; keine erweiterten Spracheinstellungen zur Verfügung.</summary>
	/// <remarks>Plugin-Name | Systemsprache</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoExtendedLanguage : ConfigDBErrorBase
    {
        /// <summary>
        /// The two values fill %1 and %2 of the summary: plugin, then language.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoExtendedLanguage(object sender, string kernkomponente, string sprache) : base(sender, "2303", 0, kernkomponente, sprache) { }
    }
}
