using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00181Bezeichnung090
  {
    /// <summary>Internal constant for DatenElementId 181</summary>
    public const int Id = 181; // 0x000000B5
  }
}
