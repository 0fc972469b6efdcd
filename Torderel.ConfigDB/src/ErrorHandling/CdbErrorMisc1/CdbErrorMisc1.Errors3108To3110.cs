using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1
{
    /// <summary>
    /// Error "3108" (Import Error No Key); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorImportErrorNoKey : ConfigDBErrorBase
    {
        public CdbErrorImportErrorNoKey(object sender, params object[] details)
            : base(sender, "3108", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3109" (Not Supproted Views Location); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNotSupprotedViewsLocation : ConfigDBErrorBase
    {
        public CdbErrorNotSupprotedViewsLocation(object sender, params object[] details)
            : base(sender, "3109", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3110" (Warning); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorWarning : ConfigDBErrorBase
    {
        public CdbErrorWarning(object sender, params object[] details)
            : base(sender, "3110", 0, details)
        {
        }
    }
}
