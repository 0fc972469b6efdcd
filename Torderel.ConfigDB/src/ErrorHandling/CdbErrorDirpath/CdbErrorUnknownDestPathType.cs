namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 409 for a destination path of unknown type, kept apart from 406, which covers the
    /// general path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUnknownDestPathType : ConfigDBErrorBase
    {
        /// <summary>
        /// Passes the destination path as the single message value together with the fixed code
        /// "409".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorUnknownDestPathType(object sender, string zielpfad) : base(sender, "409", 0, zielpfad)
        {
        }
    }
}
