#define CODE_ANALYSIS

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDTMachinename
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Reports code 1872 when a machine name contains an invalid character.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTMachineNameWrongCharacter : ConfigDBErrorBase
    {
        /// <summary>
        /// The machine name is the only detail, so the offending character is not named separately
        /// in the details.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDTMachineNameWrongCharacter(object sender, string maschinenname)
            : base(sender, "1872", 0, new object[] { maschinenname })
        {
        }
    }
}
