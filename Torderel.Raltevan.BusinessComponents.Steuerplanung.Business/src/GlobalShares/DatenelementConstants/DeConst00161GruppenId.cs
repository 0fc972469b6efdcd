using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00161GruppenId
  {
    /// <summary>Internal constant for DatenElementId 161</summary>
    public const int Id = 161; // 0x000000A1
  }
}
