using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00254Geldwert142
  {
    /// <summary>Internal constant for DatenElementId 254</summary>
    public const int Id = 254; // 0x000000FE
  }
}
