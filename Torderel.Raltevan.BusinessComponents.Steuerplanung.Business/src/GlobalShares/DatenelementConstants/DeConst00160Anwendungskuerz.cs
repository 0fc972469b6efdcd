using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00160Anwendungskuerz
  {
    /// <summary>Internal constant for DatenElementId 160</summary>
    public const int Id = 160; // 0x000000A0
  }
}
