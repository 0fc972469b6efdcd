using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00240Belegfeld2Alt
  {
    /// <summary>Internal constant for DatenElementId 240</summary>
    public const int Id = 240; // 0x000000F0
  }
}
