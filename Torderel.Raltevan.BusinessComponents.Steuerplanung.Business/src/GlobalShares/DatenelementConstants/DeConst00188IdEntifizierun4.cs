using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00188IdEntifizierun4
  {
    /// <summary>Internal constant for DatenElementId 188</summary>
    public const int Id = 188; // 0x000000BC
  }
}
