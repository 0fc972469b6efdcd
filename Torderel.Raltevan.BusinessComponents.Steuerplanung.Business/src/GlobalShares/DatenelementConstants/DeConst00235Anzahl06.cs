using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00235Anzahl06
  {
    /// <summary>Internal constant for DatenElementId 235</summary>
    public const int Id = 235; // 0x000000EB
  }
}
