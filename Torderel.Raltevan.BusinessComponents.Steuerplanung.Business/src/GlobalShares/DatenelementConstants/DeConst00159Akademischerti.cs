using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00159Akademischerti
  {
    /// <summary>Internal constant for DatenElementId 159</summary>
    public const int Id = 159; // 0x0000009F
  }
}
