#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTrafo
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports error code 2004 when a transaction started during data transformation cannot be
    /// closed.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTrafoErrorCloseTransaction : ConfigDBErrorBase
    {
        /// <summary>
        /// Detail order is server first, then reason; swapping the parameters would swap what the
        /// message shows in each place.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTrafoErrorCloseTransaction(object sender, string server, string grund)
            : base(sender, "2004", 0, new object[] { server, grund })
        {
        }
    }
}
