using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00200Bezeichnung200
  {
    /// <summary>Internal constant for DatenElementId 200</summary>
    public const int Id = 200; // 0x000000C8
  }
}
