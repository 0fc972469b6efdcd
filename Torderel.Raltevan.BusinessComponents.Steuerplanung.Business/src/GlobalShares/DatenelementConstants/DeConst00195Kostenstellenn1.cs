using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00195Kostenstellenn1
  {
    /// <summary>Internal constant for DatenElementId 195</summary>
    public const int Id = 195; // 0x000000C3
  }
}
