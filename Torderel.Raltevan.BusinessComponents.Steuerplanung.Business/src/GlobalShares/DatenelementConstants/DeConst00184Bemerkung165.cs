using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00184Bemerkung165
  {
    /// <summary>Internal constant for DatenElementId 184</summary>
    public const int Id = 184; // 0x000000B8
  }
}
