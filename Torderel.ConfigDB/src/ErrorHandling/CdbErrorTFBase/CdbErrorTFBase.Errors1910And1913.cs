using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase
{
    /// <summary>
    /// Error "1910" (T F Error Opening Version File); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTFErrorOpeningVersionFile : ConfigDBErrorBase
    {
        public CdbErrorTFErrorOpeningVersionFile(object sender, params object[] details)
            : base(sender, "1910", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "1913" (Unauthorized Access); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUnauthorizedAccess : ConfigDBErrorBase
    {
        public CdbErrorUnauthorizedAccess(object sender, params object[] details)
            : base(sender, "1913", 0, details)
        {
        }
    }
}
