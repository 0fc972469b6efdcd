#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFFileTableBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1916 when the size of a file in a file table cannot be read.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFFileTableErrorRetrievingFileSize : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are server name, then file name, following the same two-item layout as code
        /// 1915.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFFileTableErrorRetrievingFileSize(object sender, string servername, string dateiname)
            : base(sender, "1916", 0, new object[] { servername, dateiname })
        {
        }
    }
}
