namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 412 for a failed rename of a directory path, reporting both the old and the new path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDirPathRenameFailed : ConfigDBErrorBase
    {
        /// <summary>
        /// Order matters: the source path is the first message value and the target path the
        /// second.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorDirPathRenameFailed(object sender, string quellpfad, string zielpfad) : base(sender, "412", 0, quellpfad, zielpfad)
        {
        }
    }
}
