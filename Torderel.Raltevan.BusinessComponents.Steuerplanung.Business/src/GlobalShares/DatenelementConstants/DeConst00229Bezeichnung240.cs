using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00229Bezeichnung240
  {
    /// <summary>Internal constant for DatenElementId 229</summary>
    public const int Id = 229; // 0x000000E5
  }
}
