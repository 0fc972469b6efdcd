namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 201 for an invalid extension of a component version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidExtension : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, then the extension, so the extension comes
        /// third.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidExtension(object sender, string komponente, string version, string extension) : base(sender, "201", 0, komponente, version, extension)
        {
        }
    }
}
