using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTKeyname
  {
    /// <summary>
    /// Error 1401 for a key name of wrong length.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTKeynameWrongLength : ConfigDBErrorBase
    {
      /// <summary>
      /// Name first, length second, both as strings, matching the message placeholders.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTKeynameWrongLength(
        object sender,
        string schlüsselname,
        string länge)
        : base(sender, "1401", 0, schlüsselname, länge)
      {
      }
    }

    /// <summary>
    /// Error 1402, raised when a key name contains a disallowed character.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTKeynameWrongCharacter : ConfigDBErrorBase
    {
      /// <summary>
      /// Reports the whole key name rather than the single character.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTKeynameWrongCharacter(object sender, string schlüsselname)
        : base(sender, "1402", 0, schlüsselname)
      {
      }
    }
  }
}
