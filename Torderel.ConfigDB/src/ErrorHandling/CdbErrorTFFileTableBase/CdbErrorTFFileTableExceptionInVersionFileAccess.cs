#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFFileTableBase
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1915 when accessing a version file raised an exception.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFFileTableExceptionInVersionFileAccess : ConfigDBErrorBase
    {
        /// <summary>
        /// Details are server name, then file name. The exception object itself is not among the
        /// details passed to the base.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorTFFileTableExceptionInVersionFileAccess(object sender, string servername, string dateiname)
            : base(sender, "1915", 0, new object[] { servername, dateiname })
        {
        }
    }
}
