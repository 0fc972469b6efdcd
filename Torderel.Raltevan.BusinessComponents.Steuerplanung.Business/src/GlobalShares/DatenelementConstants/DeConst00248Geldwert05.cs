using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00248Geldwert05
  {
    /// <summary>Internal constant for DatenElementId 248</summary>
    public const int Id = 248; // 0x000000F8
  }
}
