using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00265Bemerkungbesch1
  {
    /// <summary>Internal constant for DatenElementId 265</summary>
    public const int Id = 265; // 0x00000109
  }
}
