using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00162Seitennummer
  {
    /// <summary>Internal constant for DatenElementId 162</summary>
    public const int Id = 162; // 0x000000A2
  }
}
