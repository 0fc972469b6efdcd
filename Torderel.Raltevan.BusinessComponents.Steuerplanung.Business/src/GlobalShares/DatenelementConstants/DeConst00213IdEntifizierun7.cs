using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00213IdEntifizierun7
  {
    /// <summary>Internal constant for DatenElementId 213</summary>
    public const int Id = 213; // 0x000000D5
  }
}
