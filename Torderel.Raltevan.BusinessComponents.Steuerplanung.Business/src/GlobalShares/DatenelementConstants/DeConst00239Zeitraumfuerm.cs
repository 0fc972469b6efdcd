using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00239Zeitraumfuerm
  {
    /// <summary>Internal constant for DatenElementId 239</summary>
    public const int Id = 239; // 0x000000EF
    /// <summary>Biennium.</summary>
    public const short Zweijahreszeitraum = 2;
    /// <summary>Three-year period.</summary>
    public const short Dreijahreszeitraum = 3;
    /// <summary>Four-year period.</summary>
    public const short Vierjahreszeitraum = 4;
    /// <summary>Five-year period.</summary>
    public const short Fuenfjahreszeitraum = 5;
  }
}
