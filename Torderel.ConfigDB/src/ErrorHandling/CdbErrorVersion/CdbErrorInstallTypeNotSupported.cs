using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    /// <summary>
    /// Error 206 for an install type that is not supported. The message names the method that hit
    /// it.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInstallTypeNotSupported : ConfigDBErrorBase
    {
        /// <summary>
        /// The method name is the single message value passed with code "206".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInstallTypeNotSupported(object sender, string methodenname) : base(sender, "206", 0, methodenname)
        {
        }
    }
}
