using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorDTFileversion
  {
    /// <summary>
    /// Error 1801, raised when the file already exists under the given version number.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTFileversionNumberExists : ConfigDBErrorBase
    {
      /// <summary>
      /// Datei <Dateiname> existiert bereits in der Versionsnummer <Dateiversion>.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTFileversionNumberExists(object sender, string dateiversion)
        : base(sender, "1801", 0, dateiversion)
      {
      }
    }

    /// <summary>
    /// Error 1802, the inverse of 1801: the file is absent in the given version.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTFileversionNumberNotExists : ConfigDBErrorBase
    {
      /// <summary>
      /// Datei <Dateiname> existiert nicht in der Versionsnummer <Dateiversion>.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTFileversionNumberNotExists(object sender, string dateiversion)
        : base(sender, "1802", 0, dateiversion)
      {
      }
    }

    /// <summary>
    /// Error 1803, raised when the file exists in no version at all.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDTFileversionNothingExists : ConfigDBErrorBase
    {
      /// <summary>Datei <Dateiname> existiert in keiner Version.</summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorDTFileversionNothingExists(object sender)
        : base(sender, "1803", 0)
      {
      }
    }
  }
}
