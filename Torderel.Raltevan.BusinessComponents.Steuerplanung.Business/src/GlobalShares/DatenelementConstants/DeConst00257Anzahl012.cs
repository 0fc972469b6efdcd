using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00257Anzahl012
  {
    /// <summary>Internal constant for DatenElementId 257</summary>
    public const int Id = 257; // 0x00000101
  }
}
