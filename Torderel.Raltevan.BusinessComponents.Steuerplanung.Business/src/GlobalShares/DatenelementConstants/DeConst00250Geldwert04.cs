using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00250Geldwert04
  {
    /// <summary>Internal constant for DatenElementId 250</summary>
    public const int Id = 250; // 0x000000FA
  }
}
