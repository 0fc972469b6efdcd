using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00256Geldwert012
  {
    /// <summary>Internal constant for DatenElementId 256</summary>
    public const int Id = 256; // 0x00000100
  }
}
