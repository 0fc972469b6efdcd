using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00234Bezeichnung150
  {
    /// <summary>Internal constant for DatenElementId 234</summary>
    public const int Id = 234; // 0x000000EA
  }
}
