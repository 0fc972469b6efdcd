using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// An error described by its text alone (code "1"); used where no specific error exists.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorGeneralError : ConfigDBErrorBase
    {
        public CdbErrorGeneralError(object sender, string message)
            : base(sender, "1", message ?? string.Empty, 0)
        {
        }
    }
}
