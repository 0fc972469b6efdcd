namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Error 406 for a path whose type is not recognised. The path is passed to the base class as
    /// the only message value.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUnknownPathType : ConfigDBErrorBase
    {
        /// <summary>
        /// Builds error "406" with the numeric argument 0 and the path as the single message value.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorUnknownPathType(object sender, string pfad) : base(sender, "406", 0, pfad)
        {
        }
    }
}
