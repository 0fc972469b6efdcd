using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTEnums
  {
    /// <summary>
    /// Error 1851, raised when a value is not among those an enum-type field allows.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTValueNotAllowed : ConfigDBErrorBase
    {
      /// <summary>
      /// The rejected value is passed as the only message argument.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTValueNotAllowed(object sender, string wert)
        : base(sender, "1851", 0, wert)
      {
      }
    }
  }
}
