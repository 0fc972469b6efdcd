using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00211Geldwert092
  {
    /// <summary>Internal constant for DatenElementId 211</summary>
    public const int Id = 211; // 0x000000D3
  }
}
