using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00203Bemerkung030
  {
    /// <summary>Internal constant for DatenElementId 203</summary>
    public const int Id = 203; // 0x000000CB
  }
}
