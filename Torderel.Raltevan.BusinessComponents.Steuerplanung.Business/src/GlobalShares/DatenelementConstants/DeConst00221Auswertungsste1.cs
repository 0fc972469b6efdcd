using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00221Auswertungsste1
  {
    /// <summary>Internal constant for DatenElementId 221</summary>
    public const int Id = 221; // 0x000000DD
  }
}
