using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00158Akademischerg1
  {
    /// <summary>Internal constant for DatenElementId 158</summary>
    public const int Id = 158; // 0x0000009E
  }
}
