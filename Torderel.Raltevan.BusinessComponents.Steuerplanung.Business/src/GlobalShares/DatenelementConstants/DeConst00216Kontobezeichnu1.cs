using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00216Kontobezeichnu1
  {
    /// <summary>Internal constant for DatenElementId 216</summary>
    public const int Id = 216; // 0x000000D8
  }
}
