using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    /// <summary>
    /// Error 207 for a problem with the system date. It takes no message values.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorSystemDateError : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the sender, code "207" and 0 reach the base class, so the message has no arguments.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorSystemDateError(object sender) : base(sender, "207", 0)
        {
        }
    }
}
