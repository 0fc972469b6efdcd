#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1909 when the file time of a file cannot be read in the Sgc step.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFSgcCannotGetFileTime : ConfigDBErrorBase
    {
        /// <summary>
        /// The file name is the sole detail argument; no server name is passed, unlike most other
        /// codes in this range.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFSgcCannotGetFileTime(object sender, string dateiname)
            : base(sender, "1909", 0, new object[] { dateiname })
        {
        }
    }
}
