using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00215Kontobezeichnun
  {
    /// <summary>Internal constant for DatenElementId 215</summary>
    public const int Id = 215; // 0x000000D7
  }
}
