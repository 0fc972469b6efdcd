#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTMachinename
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1871 when a machine name has the wrong length.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTMachineNameWrongLength : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the offending machine name is passed as a detail; the allowed length itself is not
        /// included among the details.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDTMachineNameWrongLength(object sender, string maschinenname)
            : base(sender, "1871", 0, new object[] { maschinenname })
        {
        }
    }
}
