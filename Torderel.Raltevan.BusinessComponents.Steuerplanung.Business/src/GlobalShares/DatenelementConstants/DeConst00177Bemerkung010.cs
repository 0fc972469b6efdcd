using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00177Bemerkung010
  {
    /// <summary>Internal constant for DatenElementId 177</summary>
    public const int Id = 177; // 0x000000B1
  }
}
