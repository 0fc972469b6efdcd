using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    /// <summary>
    /// Error "219" (Inst Type Chg Not Allowed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInstTypeChgNotAllowed : ConfigDBErrorBase
    {
        public CdbErrorInstTypeChgNotAllowed(object sender, params object[] details)
            : base(sender, "219", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "220" (No Version On Server); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoVersionOnServer : ConfigDBErrorBase
    {
        public CdbErrorNoVersionOnServer(object sender, params object[] details)
            : base(sender, "220", 0, details)
        {
        }
    }
}
