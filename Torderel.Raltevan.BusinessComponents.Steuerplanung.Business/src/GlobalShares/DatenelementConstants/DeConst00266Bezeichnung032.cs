using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00266Bezeichnung032
  {
    /// <summary>Internal constant for DatenElementId 266</summary>
    public const int Id = 266; // 0x0000010A
  }
}
