#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBaseExtended
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1933, informing that a modified local cache directory is in use instead of the
    /// usual one.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFInfoModifiedCacheDirUsed : ConfigDBErrorBase
    {
        /// <summary>
        /// The local base path is the single detail argument, and it is passed through unchanged to
        /// the base class.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFInfoModifiedCacheDirUsed(object sender, string lokalerBasispfadFürLFT_UFT)
            : base(sender, "1933", 0, new object[] { lokalerBasispfadFürLFT_UFT })
        {
        }
    }
}
