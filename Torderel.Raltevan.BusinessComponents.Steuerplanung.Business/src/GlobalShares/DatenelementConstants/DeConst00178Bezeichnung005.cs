using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00178Bezeichnung005
  {
    /// <summary>Internal constant for DatenElementId 178</summary>
    public const int Id = 178; // 0x000000B2
  }
}
