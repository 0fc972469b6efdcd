namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 212 for an extension longer than allowed. The allowed length is passed as a string,
    /// not a number.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidExtensionTooLong : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, extension, maximum length. Callers must
        /// format the length as text themselves.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidExtensionTooLong(object sender, string komponente, string version, string extension, string maximaleLänge) : base(sender, "212", 0, komponente, version, extension, maximaleLänge)
        {
        }
    }
}
