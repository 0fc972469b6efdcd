#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1901 when a file expected on the server does not exist.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFFileNotExists : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are server name, then file name; callers must pass them in this order so each
        /// lands at its intended place.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFFileNotExists(object sender, string servername, string dateiname)
            : base(sender, "1901", 0, new object[] { servername, dateiname })
        {
        }
    }
}
