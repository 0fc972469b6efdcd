#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1908 when Kdb data has not yet been transformed for a server.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFKdbDataNotYetTransformed : ConfigDBErrorBase
    {
        /// <summary>
        /// The server name is the only detail, so this error identifies which server's data still
        /// awaits transformation.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFKdbDataNotYetTransformed(object sender, string servername)
            : base(sender, "1908", 0, new object[] { servername })
        {
        }
    }
}
