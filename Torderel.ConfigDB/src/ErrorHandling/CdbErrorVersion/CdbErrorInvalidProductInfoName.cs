using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    /// <summary>
    /// Error 200 for an invalid product info name within one component version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidProductInfoName : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, then the rejected product info name, which
        /// code 200 expects in this order.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidProductInfoName(object sender, string komponente, string version, string productinfoname) : base(sender, "200", 0, komponente, version, productinfoname)
        {
        }
    }
}
