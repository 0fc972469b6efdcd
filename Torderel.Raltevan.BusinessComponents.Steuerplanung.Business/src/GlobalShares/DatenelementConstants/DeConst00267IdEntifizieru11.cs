using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00267IdEntifizieru11
  {
    /// <summary>Internal constant for DatenElementId 267</summary>
    public const int Id = 267; // 0x0000010B
  }
}
