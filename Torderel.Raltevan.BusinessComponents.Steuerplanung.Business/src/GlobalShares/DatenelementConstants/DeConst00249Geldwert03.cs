using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00249Geldwert03
  {
    /// <summary>Internal constant for DatenElementId 249</summary>
    public const int Id = 249; // 0x000000F9
  }
}
