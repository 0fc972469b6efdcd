using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00269Bezeichnung012
  {
    /// <summary>Internal constant for DatenElementId 269</summary>
    public const int Id = 269; // 0x0000010D
  }
}
