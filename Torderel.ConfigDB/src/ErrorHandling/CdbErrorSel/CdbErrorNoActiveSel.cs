using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorSel
{
    /// <summary>
    /// Error "618" (No Active Sel); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoActiveSel : ConfigDBErrorBase
    {
        public CdbErrorNoActiveSel(object sender, params object[] details)
            : base(sender, "618", 0, details)
        {
        }
    }
}
