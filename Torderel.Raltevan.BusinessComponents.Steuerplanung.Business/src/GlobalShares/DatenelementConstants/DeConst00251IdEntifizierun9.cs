using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00251IdEntifizierun9
  {
    /// <summary>Internal constant for DatenElementId 251</summary>
    public const int Id = 251; // 0x000000FB
  }
}
