using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00169Bezeichnung007
  {
    /// <summary>Internal constant for DatenElementId 169</summary>
    public const int Id = 169; // 0x000000A9
  }
}
