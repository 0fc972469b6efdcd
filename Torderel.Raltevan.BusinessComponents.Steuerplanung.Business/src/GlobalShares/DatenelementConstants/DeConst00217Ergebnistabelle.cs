using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00217Ergebnistabelle
  {
    /// <summary>Internal constant for DatenElementId 217</summary>
    public const int Id = 217; // 0x000000D9
  }
}
