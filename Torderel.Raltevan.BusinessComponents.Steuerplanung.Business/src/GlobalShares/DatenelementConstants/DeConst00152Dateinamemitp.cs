using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00152Dateinamemitp
  {
    /// <summary>Internal constant for DatenElementId 152</summary>
    public const int Id = 152; // 0x00000098
  }
}
