using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.Error;
using Torderel.Framework.Diagnostics;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    /// <summary>
    /// Error 400, raised when no conversion exists for a data path. Like every error here, it
    /// passes 0 as the second base argument.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoConversionAvailable : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 400 - CdbErrorNoConversionAvailable
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoConversionAvailable(
            object sender, 
            string datenpfad) : 
            base(sender, "400", 0, datenpfad)
        {
        }
    }


    /// <summary>
    /// Error 401, raised when a path has no mapping. The path is the only detail.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorPathNotMapped : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 401 - CdbErrorPathNotMapped
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorPathNotMapped(
            object sender, 
            string pfad) :
            base(sender, "401", 0, pfad)
        {
        }
    }


    /// <summary>
    /// Error 404, raised when access rights are missing for a data path. The number keeps to the
    /// 400 range of this file.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorNoRights : ConfigDBErrorBase
    {
        /// <summary>
        /// Fehler 404 - CdbErrorNoRights
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorNoRights(
            object sender, 
            string datenpfad) :
            base(sender, "404", 0, datenpfad)
        {
        }
    }
}
