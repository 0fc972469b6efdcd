using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00173Bezeichnung080
  {
    /// <summary>Internal constant for DatenElementId 173</summary>
    public const int Id = 173; // 0x000000AD
  }
}
