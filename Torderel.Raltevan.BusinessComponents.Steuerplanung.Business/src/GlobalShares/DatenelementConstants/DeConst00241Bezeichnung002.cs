using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00241Bezeichnung002
  {
    /// <summary>Internal constant for DatenElementId 241</summary>
    public const int Id = 241; // 0x000000F1
  }
}
