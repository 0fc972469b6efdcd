using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00225IdEntifizierun8
  {
    /// <summary>Internal constant for DatenElementId 225</summary>
    public const int Id = 225; // 0x000000E1
  }
}
