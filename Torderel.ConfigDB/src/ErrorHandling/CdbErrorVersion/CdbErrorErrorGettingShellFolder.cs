namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 218 when a shell folder for a component version cannot be obtained.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorErrorGettingShellFolder : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, then the folder that could not be obtained.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorErrorGettingShellFolder(object sender, string komponente, string version, string folder) : base(sender, "218", 0, komponente, version, folder)
        {
        }
    }
}
