using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00186Anzahl122
  {
    /// <summary>Internal constant for DatenElementId 186</summary>
    public const int Id = 186; // 0x000000BA
  }
}
