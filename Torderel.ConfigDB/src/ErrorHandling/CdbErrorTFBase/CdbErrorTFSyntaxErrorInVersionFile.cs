#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1905 when a version file contains a syntax error.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFSyntaxErrorInVersionFile : ConfigDBErrorBase
    {
        /// <summary>
        /// The position is handed over as a string, not a number, and becomes the only detail,
        /// telling where parsing first failed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFSyntaxErrorInVersionFile(object sender, string fehlerAbPosition)
            : base(sender, "1905", 0, new object[] { fehlerAbPosition })
        {
        }
    }
}
