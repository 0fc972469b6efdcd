using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00185Geldwert122
  {
    /// <summary>Internal constant for DatenElementId 185</summary>
    public const int Id = 185; // 0x000000B9
  }
}
