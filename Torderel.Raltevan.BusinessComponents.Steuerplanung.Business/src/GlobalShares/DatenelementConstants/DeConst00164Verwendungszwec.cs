using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00164Verwendungszwec
  {
    /// <summary>Internal constant for DatenElementId 164</summary>
    public const int Id = 164; // 0x000000A4
    /// <summary>Standard telephone.</summary>
    public const short StandardTelefon = 1;
    /// <summary>Standard email.</summary>
    public const short StandardEMail = 2;
    /// <summary>Standard Internet.</summary>
    public const short StandardInternet = 3;
    /// <summary>Standard fax.</summary>
    public const short StandardFax = 5;
    /// <summary>Management telephone.</summary>
    public const short Geschaeftsleitungstelefon = 6;
    /// <summary>Invoice e-mail address.</summary>
    public const short Rechnungsemailadresse = 7;
  }
}
