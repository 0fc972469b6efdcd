using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00187IdEntifizierun3
  {
    /// <summary>Internal constant for DatenElementId 187</summary>
    public const int Id = 187; // 0x000000BB
  }
}
