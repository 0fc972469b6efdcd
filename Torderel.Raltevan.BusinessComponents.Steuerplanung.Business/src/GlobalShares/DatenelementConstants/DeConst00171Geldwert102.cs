using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00171Geldwert102
  {
    /// <summary>Internal constant for DatenElementId 171</summary>
    public const int Id = 171; // 0x000000AB
  }
}
