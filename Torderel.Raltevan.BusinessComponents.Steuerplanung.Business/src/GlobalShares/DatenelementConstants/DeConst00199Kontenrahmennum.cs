using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00199Kontenrahmennum
  {
    /// <summary>Internal constant for DatenElementId 199</summary>
    public const int Id = 199; // 0x000000C7
  }
}
