using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00170IdEntifizierun1
  {
    /// <summary>Internal constant for DatenElementId 170</summary>
    public const int Id = 170; // 0x000000AA
  }
}
