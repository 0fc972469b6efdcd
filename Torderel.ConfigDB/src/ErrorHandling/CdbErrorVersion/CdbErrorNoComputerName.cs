namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 210 for a missing computer name while handling a component version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoComputerName : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, then version, passed with code "210".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoComputerName(object sender, string komponente, string version) : base(sender, "210", 0, komponente, version)
        {
        }
    }
}
