using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00179Geldwert062
  {
    /// <summary>Internal constant for DatenElementId 179</summary>
    public const int Id = 179; // 0x000000B3
  }
}
