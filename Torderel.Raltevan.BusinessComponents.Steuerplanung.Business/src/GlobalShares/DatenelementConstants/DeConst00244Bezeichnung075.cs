using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00244Bezeichnung075
  {
    /// <summary>Internal constant for DatenElementId 244</summary>
    public const int Id = 244; // 0x000000F4
  }
}
