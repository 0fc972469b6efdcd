using Torderel;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// Raised when the copy cannot be turned into the backup file; code "49", sitting between the
    /// write-copy and tmp-file steps.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotCopyServerDBBackup0 : ConfigDBErrorBase
    {
        /// <summary> Kann Kopie nicht in Sicherung verwandeln</summary>
        /// <param name="sender">Absendereintrag</param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotCopyServerDBBackup0(object sender) : base(sender, "49", 0)
        {
        }
    }
}
