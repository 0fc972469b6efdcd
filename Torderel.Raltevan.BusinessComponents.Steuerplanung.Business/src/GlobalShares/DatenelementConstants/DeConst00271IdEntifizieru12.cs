using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00271IdEntifizieru12
  {
    /// <summary>Internal constant for DatenElementId 271</summary>
    public const int Id = 271; // 0x0000010F
  }
}
