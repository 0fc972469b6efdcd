#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFFileTableBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1911 when a file table lacks a row for a given file and version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFFileTableRowNotExists : ConfigDBErrorBase
    {
        /// <summary>
        /// Details stay in the order server name, file name, version; any message text built from
        /// them depends on these three positions.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFFileTableRowNotExists(object sender, string servername, string dateiname, string version)
            : base(sender, "1911", 0, new object[] { servername, dateiname, version })
        {
        }
    }
}
