namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 202 for an invalid description text of a component version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidDescription : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, then the description text, with the text
        /// last.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidDescription(object sender, string komponente, string version, string beschreibungstext) : base(sender, "202", 0, komponente, version, beschreibungstext)
        {
        }
    }
}
