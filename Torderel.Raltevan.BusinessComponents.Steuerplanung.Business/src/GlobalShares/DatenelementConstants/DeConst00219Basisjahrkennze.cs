using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00219Basisjahrkennze
  {
    /// <summary>Internal constant for DatenElementId 219</summary>
    public const int Id = 219; // 0x000000DB
    /// <summary>Lowest comparison year (-4 to 0).</summary>
    public const short NiedrigstesVergleichsjahr = 0;
    /// <summary>Processing year.</summary>
    public const short Bearbeitungsjahr = 1;
    /// <summary>Processing year - 1.</summary>
    public const short BearbeitungsjahrMinus1 = 2;
    /// <summary>Processing year - 2.</summary>
    public const short BearbeitungsjahrMinus2 = 3;
    /// <summary>Processing year - 3.</summary>
    public const short BearbeitungsjahrMinus3 = 4;
    /// <summary>Processing year -4.</summary>
    public const short BearbeitungsjahrMinus4 = 5;
  }
}
