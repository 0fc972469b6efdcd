using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00168Bemerkung255
  {
    /// <summary>Internal constant for DatenElementId 168</summary>
    public const int Id = 168; // 0x000000A8
  }
}
