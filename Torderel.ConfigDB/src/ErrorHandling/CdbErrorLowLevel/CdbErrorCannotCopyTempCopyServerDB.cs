using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// Raised when the copy file cannot be created from the "tmp" file; code "50" closes the run of
    /// copy-step codes.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotCopyTempCopyServerDB : ConfigDBErrorBase
    {
        /// <summary> Kann Kopiedatei nicht aus &quot;tmp&quot;-Datei kreieren </summary>
        /// <param name="sender">Absendereintrag</param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotCopyTempCopyServerDB(object sender) : base(sender, "50", 0)
        {
        }
    }
}
