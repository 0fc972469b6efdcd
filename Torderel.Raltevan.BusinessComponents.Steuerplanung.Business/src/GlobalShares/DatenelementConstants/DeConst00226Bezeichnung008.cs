using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00226Bezeichnung008
  {
    /// <summary>Internal constant for DatenElementId 226</summary>
    public const int Id = 226; // 0x000000E2
  }
}
