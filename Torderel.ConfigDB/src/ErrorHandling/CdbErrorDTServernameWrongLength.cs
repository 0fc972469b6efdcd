using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTServername
  {
    /// <summary>
    /// Error 1501 for a server name of wrong length.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTServernameWrongLength : ConfigDBErrorBase
    {
      /// <summary>
      /// Forwards the server name and then the length as text; swapping them would misfill the
      /// message.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTServernameWrongLength(
        object sender,
        string servername,
        string länger)
        : base(sender, "1501", 0, servername, länger)
      {
      }
    }
  }
}
