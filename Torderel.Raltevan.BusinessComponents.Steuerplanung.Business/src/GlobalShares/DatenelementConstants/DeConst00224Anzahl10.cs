using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00224Anzahl10
  {
    /// <summary>Internal constant for DatenElementId 224</summary>
    public const int Id = 224; // 0x000000E0
  }
}
