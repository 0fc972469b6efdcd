using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00262Bemerkung020
  {
    /// <summary>Internal constant for DatenElementId 262</summary>
    public const int Id = 262; // 0x00000106
  }
}
