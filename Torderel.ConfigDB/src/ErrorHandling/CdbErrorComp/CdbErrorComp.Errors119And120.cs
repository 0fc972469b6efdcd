using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorComp
{
    /// <summary>
    /// Error "119" (Version Exists); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorVersionExists : ConfigDBErrorBase
    {
        public CdbErrorVersionExists(object sender, params object[] details)
            : base(sender, "119", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "120" (Version Exists On Server); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorVersionExistsOnServer : ConfigDBErrorBase
    {
        public CdbErrorVersionExistsOnServer(object sender, params object[] details)
            : base(sender, "120", 0, details)
        {
        }
    }
}
