using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00207Anzahl08
  {
    /// <summary>Internal constant for DatenElementId 207</summary>
    public const int Id = 207; // 0x000000CF
  }
}
