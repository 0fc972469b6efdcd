using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00202Bemerkung060
  {
    /// <summary>Internal constant for DatenElementId 202</summary>
    public const int Id = 202; // 0x000000CA
  }
}
