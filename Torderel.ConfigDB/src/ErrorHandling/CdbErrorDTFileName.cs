using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTFileName
  {
    /// <summary>
    /// Error 1201 for a file extension of wrong length.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTFileNameWrongExtensionLength : ConfigDBErrorBase
    {
      /// <summary>
      /// The extension itself is the message argument, not its length.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTFileNameWrongExtensionLength(
        object sender,
        string dateierweiterung)
        : base(sender, "1201", 0, dateierweiterung)
      {
      }
    }

    /// <summary>
    /// Error 1203, raised when a file name contains a disallowed character.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTFileNameWrongCharacter : ConfigDBErrorBase
    {
      /// <summary>
      /// Only the character is forwarded; its position in the name is not reported.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTFileNameWrongCharacter(object sender, string zeichen)
        : base(sender, "1203", 0, zeichen)
      {
      }
    }
  }
}
