#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTrafo
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports error code 2001 when a semaphore lock file cannot be created.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotCreateSemaphorFile : ConfigDBErrorBase
    {
        /// <summary>
        /// The file path is the single detail argument at index zero, so message text that refers
        /// to the first detail receives this path.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotCreateSemaphorFile(object sender, string semaphordatei)
            : base(sender, "2001", 0, new object[] { semaphordatei })
        {
        }
    }
}
