using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00258Auswertungsart
  {
    /// <summary>Internal constant for DatenElementId 258</summary>
    public const int Id = 258; // 0x00000102
    /// <summary>Annual Financial Statements.</summary>
    public const short Jahresabschluss = 1;
    /// <summary>Opening balance.</summary>
    public const short Eroeffnungsbilanz = 2;
    /// <summary>Interim financial statement.</summary>
    public const short Zwischenabschluss = 3;
    /// <summary>Adjustment balance sheet.</summary>
    public const short Anpassungsbilanz = 4;
  }
}
