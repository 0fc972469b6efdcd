using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00154Kundennummer
  {
    /// <summary>Internal constant for DatenElementId 154</summary>
    public const int Id = 154; // 0x0000009A
  }
}
