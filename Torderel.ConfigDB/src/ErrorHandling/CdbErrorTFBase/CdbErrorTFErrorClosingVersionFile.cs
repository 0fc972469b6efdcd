#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1904 when a version file cannot be closed properly.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFErrorClosingVersionFile : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the server name is passed as a detail, so the message cannot name the particular
        /// version file that failed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFErrorClosingVersionFile(object sender, string servername)
            : base(sender, "1904", 0, new object[] { servername })
        {
        }
    }
}
