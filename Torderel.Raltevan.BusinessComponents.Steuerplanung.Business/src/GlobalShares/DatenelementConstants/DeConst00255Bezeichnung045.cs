using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00255Bezeichnung045
  {
    /// <summary>Internal constant for DatenElementId 255</summary>
    public const int Id = 255; // 0x000000FF
  }
}
