namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 407, raised for a data path that is expected to be empty but is not.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorPathNotEmpty : ConfigDBErrorBase
    {
        /// <summary>
        /// The data path is the only message value, so the message sees exactly one argument.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorPathNotEmpty(object sender, string datenpfad) : base(sender, "407", 0, datenpfad)
        {
        }
    }
}
