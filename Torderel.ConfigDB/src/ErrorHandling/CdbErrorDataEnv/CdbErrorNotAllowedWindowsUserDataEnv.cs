using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDataEnv
{
    /// <summary>
    /// Error "4208" (Not Allowed Windows User Data Env); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNotAllowedWindowsUserDataEnv : ConfigDBErrorBase
    {
        public CdbErrorNotAllowedWindowsUserDataEnv(object sender, params object[] details)
            : base(sender, "4208", 0, details)
        {
        }
    }
}
