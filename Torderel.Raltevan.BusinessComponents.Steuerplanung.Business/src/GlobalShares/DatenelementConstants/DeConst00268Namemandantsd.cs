using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00268Namemandantsd
  {
    /// <summary>Internal constant for DatenElementId 268</summary>
    public const int Id = 268; // 0x0000010C
  }
}
