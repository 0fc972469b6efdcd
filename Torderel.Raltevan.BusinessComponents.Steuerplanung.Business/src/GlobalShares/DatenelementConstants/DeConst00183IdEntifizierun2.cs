using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00183IdEntifizierun2
  {
    /// <summary>Internal constant for DatenElementId 183</summary>
    public const int Id = 183; // 0x000000B7
  }
}
