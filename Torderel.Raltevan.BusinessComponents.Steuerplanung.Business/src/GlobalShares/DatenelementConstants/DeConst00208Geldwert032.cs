using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00208Geldwert032
  {
    /// <summary>Internal constant for DatenElementId 208</summary>
    public const int Id = 208; // 0x000000D0
  }
}
