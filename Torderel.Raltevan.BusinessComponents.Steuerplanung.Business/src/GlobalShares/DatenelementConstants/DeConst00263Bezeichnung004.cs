using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00263Bezeichnung004
  {
    /// <summary>Internal constant for DatenElementId 263</summary>
    public const int Id = 263; // 0x00000107
  }
}
