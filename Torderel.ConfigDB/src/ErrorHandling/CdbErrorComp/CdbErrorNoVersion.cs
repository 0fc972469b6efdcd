namespace Torderel.ConfigDB.ErrorHandling.CdbErrorComp
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 102, from the component group, for a version that does not exist for the component.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoVersion : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, then the missing version, passed with code "102".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoVersion(object sender, string komponente, string version) : base(sender, "102", 0, komponente, version)
        {
        }
    }
}
