using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00260Bezeichnung013
  {
    /// <summary>Internal constant for DatenElementId 260</summary>
    public const int Id = 260; // 0x00000104
  }
}
