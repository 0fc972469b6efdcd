using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00270Hauptfunktionsn
  {
    /// <summary>Internal constant for DatenElementId 270</summary>
    public const int Id = 270; // 0x0000010E
  }
}
