using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00201Bezeichnung060
  {
    /// <summary>Internal constant for DatenElementId 201</summary>
    public const int Id = 201; // 0x000000C9
  }
}
