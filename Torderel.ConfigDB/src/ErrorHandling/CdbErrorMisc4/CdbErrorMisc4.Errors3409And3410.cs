using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4
{
    /// <summary>
    /// Error "3409" (Method Not Supported); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorMethodNotSupported : ConfigDBErrorBase
    {
        public CdbErrorMethodNotSupported(object sender, params object[] details)
            : base(sender, "3409", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3410" (Resource Version Empty); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorResourceVersionEmpty : ConfigDBErrorBase
    {
        public CdbErrorResourceVersionEmpty(object sender, params object[] details)
            : base(sender, "3410", 0, details)
        {
        }
    }
}
