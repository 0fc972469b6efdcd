using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00264IdEntifizieru10
  {
    /// <summary>Internal constant for DatenElementId 264</summary>
    public const int Id = 264; // 0x00000108
  }
}
