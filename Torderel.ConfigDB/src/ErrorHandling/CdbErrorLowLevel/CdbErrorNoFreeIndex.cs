using Torderel;

using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// Raised when no free index remains under a registry key; the key is the only argument and
    /// fills the message with code "42".
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoFreeIndex : ConfigDBErrorBase
    {
        /// <summary> Kein Index mehr frei</summary>
        /// <param name="sender">Absendereintrag</param>
        /// <param name="schlüssel">Registryschlüssel</param>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoFreeIndex(object sender, string schlüssel) : base(sender, "42", 0, schlüssel)
        {
        }
    }
}
