using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00176Bezeichnung020
  {
    /// <summary>Internal constant for DatenElementId 176</summary>
    public const int Id = 176; // 0x000000B0
  }
}
