using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00197Bwpostennummer
  {
    /// <summary>Internal constant for DatenElementId 197</summary>
    public const int Id = 197; // 0x000000C5
  }
}
