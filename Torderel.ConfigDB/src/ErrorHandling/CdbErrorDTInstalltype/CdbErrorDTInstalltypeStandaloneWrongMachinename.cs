#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTInstalltype
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1861 when a standalone installation type meets an unsuitable machine name.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTInstalltypeStandaloneWrongMachinename : ConfigDBErrorBase
    {
        /// <summary>
        /// The machine name is the single detail argument; the installation type is implied by the
        /// error code rather than passed along.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDTInstalltypeStandaloneWrongMachinename(object sender, string maschinenname)
            : base(sender, "1861", 0, new object[] { maschinenname })
        {
        }
    }
}
