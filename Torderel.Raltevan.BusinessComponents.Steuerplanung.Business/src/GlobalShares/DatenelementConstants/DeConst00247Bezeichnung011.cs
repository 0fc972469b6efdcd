using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00247Bezeichnung011
  {
    /// <summary>Internal constant for DatenElementId 247</summary>
    public const int Id = 247; // 0x000000F7
  }
}
