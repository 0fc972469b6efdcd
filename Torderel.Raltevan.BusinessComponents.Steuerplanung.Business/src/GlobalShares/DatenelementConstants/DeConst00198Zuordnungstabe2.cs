using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00198Zuordnungstabe2
  {
    /// <summary>Internal constant for DatenElementId 198</summary>
    public const int Id = 198; // 0x000000C6
  }
}
