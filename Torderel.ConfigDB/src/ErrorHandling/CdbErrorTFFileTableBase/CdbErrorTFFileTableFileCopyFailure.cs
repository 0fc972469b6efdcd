#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFFileTableBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1912 when a file listed in a file table cannot be copied.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFFileTableFileCopyFailure : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are server name, source file, target file in that order; changing the order
        /// would print source and target reversed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFFileTableFileCopyFailure(object sender, string servername, string quelldatei, string zieldatei)
            : base(sender, "1912", 0, new object[] { servername, quelldatei, zieldatei })
        {
        }
    }
}
