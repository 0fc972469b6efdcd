using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp
{
    /// <summary>
    /// Error "817" (Exc Version Id Wrong Length); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorExcVersionIdWrongLength : ConfigDBErrorBase
    {
        public CdbErrorExcVersionIdWrongLength(object sender, params object[] details)
            : base(sender, "817", 0, details)
        {
        }
    }
}
