using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00205Anzahl04
  {
    /// <summary>Internal constant for DatenElementId 205</summary>
    public const int Id = 205; // 0x000000CD
  }
}
