using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00243Geldwert12
  {
    /// <summary>Internal constant for DatenElementId 243</summary>
    public const int Id = 243; // 0x000000F3
  }
}
