using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00206Anzahl05
  {
    /// <summary>Internal constant for DatenElementId 206</summary>
    public const int Id = 206; // 0x000000CE
  }
}
