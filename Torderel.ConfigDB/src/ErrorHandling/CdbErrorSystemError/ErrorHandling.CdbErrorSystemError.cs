#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorSystemError
{
    /// <summary>Beim Ausführen eines WIN32-Befehls ist ein Fehler aufgetreten.</summary>
	/// <remarks>API | Fehlernummer | Fehler</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorWin32Error : ConfigDBErrorBase
    {
        /// <summary>
        /// All three values arrive as strings, so the error number must be formatted by the caller;
        /// order is API name, number, message text.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorWin32Error(object sender, string api, string fehlernummer, string fehler) : base(sender, "2500", 0, api, fehlernummer, fehler) { }
    }
}
