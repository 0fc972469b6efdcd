#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFFileTableBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1918 when a backup table directory cannot be moved from its source to its
    /// target.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFBackupTableDirectoryMoveError : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are source directory, target directory, and a free-text detail string, in that
        /// order, at indexes zero, one and two.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFBackupTableDirectoryMoveError(object sender, string quellverzeichnisname, string zielverzeichnisname, string details)
            : base(sender, "1918", 0, new object[] { quellverzeichnisname, zielverzeichnisname, details })
        {
        }
    }
}
