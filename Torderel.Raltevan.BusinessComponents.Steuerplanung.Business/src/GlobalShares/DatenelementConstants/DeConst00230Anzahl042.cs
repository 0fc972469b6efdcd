using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00230Anzahl042
  {
    /// <summary>Internal constant for DatenElementId 230</summary>
    public const int Id = 230; // 0x000000E6
  }
}
