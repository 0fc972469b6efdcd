using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTVersion
{
    /// <summary>
    /// Error "1104" (D T Version Id Wrong Character); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTVersionIdWrongCharacter : ConfigDBErrorBase
    {
        public CdbErrorDTVersionIdWrongCharacter(object sender, params object[] details)
            : base(sender, "1104", 0, details)
        {
        }
    }
}
