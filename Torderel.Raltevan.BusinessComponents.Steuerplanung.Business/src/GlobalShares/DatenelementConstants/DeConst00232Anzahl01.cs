using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00232Anzahl01
  {
    /// <summary>Internal constant for DatenElementId 232</summary>
    public const int Id = 232; // 0x000000E8
  }
}
