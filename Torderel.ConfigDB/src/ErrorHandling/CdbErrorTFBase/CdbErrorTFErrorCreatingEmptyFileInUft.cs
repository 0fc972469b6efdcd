#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1906 when an empty file cannot be created in the Uft location.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFErrorCreatingEmptyFileInUft : ConfigDBErrorBase
    {
        /// <summary>
        /// The server name is the sole detail argument; no file name is included among the details.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFErrorCreatingEmptyFileInUft(object sender, string servername)
            : base(sender, "1906", 0, new object[] { servername })
        {
        }
    }
}
