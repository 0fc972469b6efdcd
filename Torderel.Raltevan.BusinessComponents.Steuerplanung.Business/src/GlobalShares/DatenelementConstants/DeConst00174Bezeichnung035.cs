using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00174Bezeichnung035
  {
    /// <summary>Internal constant for DatenElementId 174</summary>
    public const int Id = 174; // 0x000000AE
  }
}
