using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00194Prozentsatz42
  {
    /// <summary>Internal constant for DatenElementId 194</summary>
    public const int Id = 194; // 0x000000C2
  }
}
