using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00182Bezeichnung040
  {
    /// <summary>Internal constant for DatenElementId 182</summary>
    public const int Id = 182; // 0x000000B6
  }
}
