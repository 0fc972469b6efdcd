using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00261Buchungsmonat
  {
    /// <summary>Internal constant for DatenElementId 261</summary>
    public const int Id = 261; // 0x00000105
  }
}
