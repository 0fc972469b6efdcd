using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBaseExtended
{
    /// <summary>
    /// Error "1934" (T F Network Flicker Timeout); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFNetworkFlickerTimeout : ConfigDBErrorBase
    {
        public CdbErrorTFNetworkFlickerTimeout(object sender, params object[] details)
            : base(sender, "1934", 0, details)
        {
        }
    }
}
