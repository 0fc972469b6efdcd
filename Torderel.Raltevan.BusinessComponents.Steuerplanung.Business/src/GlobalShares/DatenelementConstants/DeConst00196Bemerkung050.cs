using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00196Bemerkung050
  {
    /// <summary>Internal constant for DatenElementId 196</summary>
    public const int Id = 196; // 0x000000C4
  }
}
