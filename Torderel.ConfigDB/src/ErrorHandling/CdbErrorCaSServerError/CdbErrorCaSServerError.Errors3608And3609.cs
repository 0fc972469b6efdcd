using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorCaSServerError
{
    /// <summary>
    /// Error "3608" (Sid Check Disabled On Multi Data Partition Machine); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorSidCheckDisabledOnMultiDataPartitionMachine : ConfigDBErrorBase
    {
        public CdbErrorSidCheckDisabledOnMultiDataPartitionMachine(object sender, params object[] details)
            : base(sender, "3608", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3609" (User Unknown); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUserUnknown : ConfigDBErrorBase
    {
        public CdbErrorUserUnknown(object sender, params object[] details)
            : base(sender, "3609", 0, details)
        {
        }
    }
}
