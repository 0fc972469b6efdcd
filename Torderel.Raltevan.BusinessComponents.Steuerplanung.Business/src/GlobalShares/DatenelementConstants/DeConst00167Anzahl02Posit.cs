using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00167Anzahl02Posit
  {
    /// <summary>Internal constant for DatenElementId 167</summary>
    public const int Id = 167; // 0x000000A7
  }
}
