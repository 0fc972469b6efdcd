using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00253Anzahl032
  {
    /// <summary>Internal constant for DatenElementId 253</summary>
    public const int Id = 253; // 0x000000FD
  }
}
