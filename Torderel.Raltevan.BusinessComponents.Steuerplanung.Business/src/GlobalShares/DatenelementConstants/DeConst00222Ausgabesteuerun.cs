using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00222Ausgabesteuerun
  {
    /// <summary>Internal constant for DatenElementId 222</summary>
    public const int Id = 222; // 0x000000DE
    /// <summary>No output with different chart of accounts.</summary>
    public const short KeineAusgabeBeiUnterschiedlichemKontenrahmen = 0;
    /// <summary>Output despite different chart of accounts.</summary>
    public const short AusgabeTrotzUnterschiedlichemKontenrahmen = 1;
    /// <summary>Output with a transfer table.</summary>
    public const short AusgabeUnterVerwendungEinerUEberleitungstabelle = 2;
    /// <summary>Output as standard list images without previous year's values.</summary>
    public const short AusgabeDerStandardlistbilderOhneVorjahreswerte = 3;
    /// <summary>Output as standard list images with previous year values.</summary>
    public const short AusgabeDerStandardlistbilderMitVorjahreswerten = 4;
  }
}
