using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00191IdEntifizierun5
  {
    /// <summary>Internal constant for DatenElementId 191</summary>
    public const int Id = 191; // 0x000000BF
  }
}
