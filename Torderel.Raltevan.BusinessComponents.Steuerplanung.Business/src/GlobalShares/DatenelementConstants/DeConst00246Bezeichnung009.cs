using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00246Bezeichnung009
  {
    /// <summary>Internal constant for DatenElementId 246</summary>
    public const int Id = 246; // 0x000000F6
  }
}
