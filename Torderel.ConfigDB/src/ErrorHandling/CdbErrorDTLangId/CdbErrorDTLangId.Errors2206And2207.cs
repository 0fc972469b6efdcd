using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTLangId
{
    /// <summary>
    /// Error "2206" (D T Lang Id Invalid String Length); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTLangIdInvalidStringLength : ConfigDBErrorBase
    {
        public CdbErrorDTLangIdInvalidStringLength(object sender, params object[] details)
            : base(sender, "2206", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "2207" (D T Lang Id Lang Id String Not Found); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTLangIdLangIdStringNotFound : ConfigDBErrorBase
    {
        public CdbErrorDTLangIdLangIdStringNotFound(object sender, params object[] details)
            : base(sender, "2207", 0, details)
        {
        }
    }
}
