using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTKeypath
  {
    /// <summary>
    /// Error 1601 for an invalid key name inside a key path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTKeypathWrongKeyName : ConfigDBErrorBase
    {
      /// <summary>
      /// Arguments go to the base in the order path, name, position; the message placeholders
      /// depend on that order.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTKeypathWrongKeyName(
        object sender,
        string schlüsselpfad,
        string schlüsselname,
        string position)
        : base(sender, "1601", 0, schlüsselpfad, schlüsselname, position)
      {
      }
    }

    /// <summary>
    /// Error 1602, raised when a key name cannot be appended to a key path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTKeypathWrongKeyAppend : ConfigDBErrorBase
    {
      /// <summary>
      /// Only the key name is reported, not the path it was appended to.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTKeypathWrongKeyAppend(object sender, string schlüsselname)
        : base(sender, "1602", 0, schlüsselname)
      {
      }
    }
  }
}
