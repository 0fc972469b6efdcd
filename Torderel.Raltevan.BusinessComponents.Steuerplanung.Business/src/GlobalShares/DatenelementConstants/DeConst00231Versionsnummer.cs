using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00231Versionsnummer
  {
    /// <summary>Internal constant for DatenElementId 231</summary>
    public const int Id = 231; // 0x000000E7
  }
}
