using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorVersion
{
    /// <summary>
    /// Error 205 for a directory that does not exist on the given machine. The file lies in the
    /// CdbErrorInfo folder but the class is declared in the CdbErrorVersion namespace.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDirNotOnServer : ConfigDBErrorBase
    {
        /// <summary>
        /// Message values in order: machine, path, component, version, so the machine comes first
        /// here, unlike the other version errors.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDirNotOnServer(object sender, string machine, string pfad, string komponente, string version) : base(sender, "205", 0, machine, pfad, komponente, version)
        {
        }
    }
}
