using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00227Bezeichnung001
  {
    /// <summary>Internal constant for DatenElementId 227</summary>
    public const int Id = 227; // 0x000000E3
  }
}
