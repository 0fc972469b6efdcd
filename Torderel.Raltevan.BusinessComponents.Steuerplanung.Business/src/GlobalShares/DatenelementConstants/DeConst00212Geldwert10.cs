using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00212Geldwert10
  {
    /// <summary>Internal constant for DatenElementId 212</summary>
    public const int Id = 212; // 0x000000D4
  }
}
