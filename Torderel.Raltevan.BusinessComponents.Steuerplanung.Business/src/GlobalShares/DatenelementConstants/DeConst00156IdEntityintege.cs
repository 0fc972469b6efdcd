using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00156IdEntityintege
  {
    /// <summary>Internal constant for DatenElementId 156</summary>
    public const int Id = 156; // 0x0000009C
  }
}
