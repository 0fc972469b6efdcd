using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00233Geldwert09
  {
    /// <summary>Internal constant for DatenElementId 233</summary>
    public const int Id = 233; // 0x000000E9
  }
}
