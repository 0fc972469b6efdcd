using Torderel.ConfigDB.ErrorHandling;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling
{
  namespace CdbErrorNetwork
  {
    /// <summary>
    /// Klasse 1000 : Diagnose der einfachen technischen Datentypen
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvBadResNamePoint : ConfigDBErrorBase
    {
      /// <summary>
      /// Für einen der benutzten Datentypen ist die Reservierung der Datentypen für Torderel-Produkte falsch installiert - Bitte informieren Sie den Torderel-Service oder den Torderel-Systempartner.
      /// </summary>
      [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
      [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
      public CdbErrorConvBadResNamePoint(object sender)
        : base(sender, "1003", 0)
      {
      }
    }
  }
}
