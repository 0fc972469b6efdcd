namespace Torderel.ConfigDB.ErrorHandling.CdbErrorInfo
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 300 for an invalid product name. It carries no message values, so the message cannot
    /// name the product.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidProductName : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the sender, the code "300" and 0 are passed, so the message has no placeholders.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidProductName(object sender) : base(sender, "300", 0)
        {
        }
    }
}
