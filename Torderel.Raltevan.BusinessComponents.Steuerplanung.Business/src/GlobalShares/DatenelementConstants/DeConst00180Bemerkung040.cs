using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00180Bemerkung040
  {
    /// <summary>Internal constant for DatenElementId 180</summary>
    public const int Id = 180; // 0x000000B4
  }
}
