#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTrafo
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports error code 2006 when a copy during data transformation fails.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTrafoErrorCopy : ConfigDBErrorBase
    {
        /// <summary>
        /// Detail order is server, then reason, the same layout as code 2004, so both messages can
        /// format their details alike.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTrafoErrorCopy(object sender, string server, string grund)
            : base(sender, "2006", 0, new object[] { server, grund })
        {
        }
    }
}
