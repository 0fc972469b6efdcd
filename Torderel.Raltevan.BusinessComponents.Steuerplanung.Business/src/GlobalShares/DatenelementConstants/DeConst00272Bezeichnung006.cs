using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00272Bezeichnung006
  {
    /// <summary>Internal constant for DatenElementId 272</summary>
    public const int Id = 272; // 0x00000110
  }
}
