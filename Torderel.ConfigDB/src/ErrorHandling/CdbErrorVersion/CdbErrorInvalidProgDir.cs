namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 214 for a program directory that is not valid with respect to a fixed path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidProgDir : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: component, version, the fixed path, then the program directory
        /// that was checked against it.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorInvalidProgDir(object sender, string komponente, string version, string fixedpath, string progdir) : base(sender, "214", 0, komponente, version, fixedpath, progdir)
        {
        }
    }
}
