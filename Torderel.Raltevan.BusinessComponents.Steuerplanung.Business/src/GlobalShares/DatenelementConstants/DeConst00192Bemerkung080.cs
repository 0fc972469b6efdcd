using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00192Bemerkung080
  {
    /// <summary>Internal constant for DatenElementId 192</summary>
    public const int Id = 192; // 0x000000C0
  }
}
