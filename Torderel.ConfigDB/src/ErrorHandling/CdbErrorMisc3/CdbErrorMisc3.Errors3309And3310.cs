using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3
{
    /// <summary>
    /// Error "3309" (No Server Kdb Fr); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoServerKdbFr : ConfigDBErrorBase
    {
        public CdbErrorNoServerKdbFr(object sender, params object[] details)
            : base(sender, "3309", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3310" (Several Central Configuration Server); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorSeveralCentralConfigurationServer : ConfigDBErrorBase
    {
        public CdbErrorSeveralCentralConfigurationServer(object sender, params object[] details)
            : base(sender, "3310", 0, details)
        {
        }
    }
}
