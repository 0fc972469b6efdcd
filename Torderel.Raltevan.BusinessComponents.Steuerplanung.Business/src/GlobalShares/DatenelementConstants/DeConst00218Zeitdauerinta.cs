using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00218Zeitdauerinta
  {
    /// <summary>Internal constant for DatenElementId 218</summary>
    public const int Id = 218; // 0x000000DA
  }
}
