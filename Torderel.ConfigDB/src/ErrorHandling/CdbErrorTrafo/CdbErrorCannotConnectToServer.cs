#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTrafo
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports error code 2000 when the server cannot be reached. The SuppressMessage attributes
    /// silence code-analysis spelling rules for these identifiers, which CODE_ANALYSIS at the file
    /// top enables.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCannotConnectToServer : ConfigDBErrorBase
    {
        /// <summary>
        /// Passes the server name as the only detail argument, so it lands at index zero of the
        /// detail array handed to ConfigDBErrorBase.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCannotConnectToServer(object sender, string server)
            : base(sender, "2000", 0, new object[] { server })
        {
        }
    }
}
