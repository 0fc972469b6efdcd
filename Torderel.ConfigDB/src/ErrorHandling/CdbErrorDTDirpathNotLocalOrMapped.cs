using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTDirpath
  {
    /// <summary>
    /// Error 1702, raised when a data path is neither local nor on a mapped drive.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTDirpathNotLocalOrMapped : ConfigDBErrorBase
    {
      /// <summary>
      /// The offending data path is the only message argument.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTDirpathNotLocalOrMapped(object sender, string datenpfad)
        : base(sender, "1702", 0, datenpfad)
      {
      }
    }
  }
}
