#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTLangId
{
    /// <summary>Die Lokalisierung des Strings &lt;%1&gt; mit LangIdString &lt;%2&gt; ist fehlgeschlagen.</summary>
	/// <remarks>LangId | LangIdString</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTLangIdCannotLocalizeString : ConfigDBErrorBase
    {
        /// <summary>
        /// The two values fill %1 and %2 of the summary: LangId first, then the LangIdString that
        /// failed to localize.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDTLangIdCannotLocalizeString(object sender, string langid, string langidstring) : base(sender, "2202", 0, langid, langidstring) { }
    }
    /// <summary>Der LangIdString &lt;%1&gt; ist leer.</summary>	
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTLangIdLangIdStringEmpty : ConfigDBErrorBase
    {
        /// <summary>
        /// The one value fills %1 of the summary and is the string found empty for code "2205".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDTLangIdLangIdStringEmpty(object sender, string langidstring) : base(sender, "2205", 0, langidstring) { }
    }
}
