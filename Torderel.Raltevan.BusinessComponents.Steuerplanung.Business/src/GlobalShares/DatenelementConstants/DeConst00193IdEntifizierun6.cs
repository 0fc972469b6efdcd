using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00193IdEntifizierun6
  {
    /// <summary>Internal constant for DatenElementId 193</summary>
    public const int Id = 193; // 0x000000C1
  }
}
