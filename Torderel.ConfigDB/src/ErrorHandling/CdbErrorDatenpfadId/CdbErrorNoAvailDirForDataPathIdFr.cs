using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDatenpfadId
{
    /// <summary>
    /// Error "3501" (No Avail Dir For Data Path Id Fr); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoAvailDirForDataPathIdFr : ConfigDBErrorBase
    {
        public CdbErrorNoAvailDirForDataPathIdFr(object sender, params object[] details)
            : base(sender, "3501", 0, details)
        {
        }
    }
}
