using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00242Berichtselement
  {
    /// <summary>Internal constant for DatenElementId 242</summary>
    public const int Id = 242; // 0x000000F2
  }
}
