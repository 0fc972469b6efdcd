using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00210Geldwert06
  {
    /// <summary>Internal constant for DatenElementId 210</summary>
    public const int Id = 210; // 0x000000D2
  }
}
