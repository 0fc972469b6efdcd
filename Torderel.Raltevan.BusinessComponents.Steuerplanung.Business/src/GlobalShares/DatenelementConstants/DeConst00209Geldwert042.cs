using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00209Geldwert042
  {
    /// <summary>Internal constant for DatenElementId 209</summary>
    public const int Id = 209; // 0x000000D1
  }
}
