using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00190Anzahl09
  {
    /// <summary>Internal constant for DatenElementId 190</summary>
    public const int Id = 190; // 0x000000BE
  }
}
