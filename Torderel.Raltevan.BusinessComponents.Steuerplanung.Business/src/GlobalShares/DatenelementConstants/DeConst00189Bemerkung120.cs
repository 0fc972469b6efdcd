using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00189Bemerkung120
  {
    /// <summary>Internal constant for DatenElementId 189</summary>
    public const int Id = 189; // 0x000000BD
  }
}
