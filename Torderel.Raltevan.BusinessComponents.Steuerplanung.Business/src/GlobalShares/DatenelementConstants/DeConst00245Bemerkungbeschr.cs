using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00245Bemerkungbeschr
  {
    /// <summary>Internal constant for DatenElementId 245</summary>
    public const int Id = 245; // 0x000000F5
  }
}
