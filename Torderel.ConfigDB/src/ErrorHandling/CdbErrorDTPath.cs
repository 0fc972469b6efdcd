using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTPath
  {
    /// <summary>Klasse 1300: Pfadname</summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTPathWrongCharacter : ConfigDBErrorBase
    {
      /// <summary>
      /// Das Pfadname-Kommando enthält an Position <Position> das Zeichen <Zeichen>, welches nicht zum erlaubten Zeichensatz gehört.
      /// - Korrigieren Sie den Pfadnamen.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTPathWrongCharacter(object sender, string zeichen)
        : base(sender, "1301", 0, zeichen)
      {
      }
    }

    /// <summary>
    /// Error 1303, raised when a subdirectory part of a path is empty.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTPathSubDirEmpty : ConfigDBErrorBase
    {
      /// <summary>
      /// Carries no argument, so the message cannot say which part was empty.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTPathSubDirEmpty(object sender)
        : base(sender, "1303", 0)
      {
      }
    }

    /// <summary>
    /// Error 1304, a second character check that reports the whole directory name instead of a
    /// single character as 1301 does.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTPathWrongCharacter2 : ConfigDBErrorBase
    {
      /// <summary>
      /// The directory name is the only argument; unlike 1301 no position is passed.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTPathWrongCharacter2(object sender, string verzeichnis)
        : base(sender, "1304", 0, verzeichnis)
      {
      }
    }
  }
}
