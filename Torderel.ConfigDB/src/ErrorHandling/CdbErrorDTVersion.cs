using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTVersion
  {
    /// <summary>Klasse 1100 : Versionsnummer </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTVersionIdWrongLength : ConfigDBErrorBase
    {
      /// <summary>
      /// Versionsnummer <Versionsnummer> ist länger als <Länge> Zeichen.
      /// - Korrigieren Sie die Versionsnummer.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTVersionIdWrongLength(
        object sender,
        string versionsnummer,
        string länge)
        : base(sender, "1101", 0, versionsnummer, länge)
      {
      }
    }

    /// <summary>
    /// Error 1103, raised when a version number does not have the expected form.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTVersionIdWrongForm : ConfigDBErrorBase
    {
      /// <summary>
      /// Only the version number is passed; no expected pattern is supplied to the message.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTVersionIdWrongForm(object sender, string versionsnummer)
        : base(sender, "1103", 0, versionsnummer)
      {
      }
    }
  }
}
