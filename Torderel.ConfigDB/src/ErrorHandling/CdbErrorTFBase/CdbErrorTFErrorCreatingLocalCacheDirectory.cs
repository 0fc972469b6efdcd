#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1907 when the local cache directory cannot be created.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFErrorCreatingLocalCacheDirectory : ConfigDBErrorBase
    {
        /// <summary>
        /// The path is the single detail argument at index zero, passed through unchanged to the
        /// base class.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFErrorCreatingLocalCacheDirectory(object sender, string pfad)
            : base(sender, "1907", 0, new object[] { pfad })
        {
        }
    }
}
