using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00204Anzahl03
  {
    /// <summary>Internal constant for DatenElementId 204</summary>
    public const int Id = 204; // 0x000000CC
  }
}
