using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00259Kontenbeschrift
  {
    /// <summary>Internal constant for DatenElementId 259</summary>
    public const int Id = 259; // 0x00000103
    /// <summary>1-line (40 characters)</summary>
    public const short Einzeilig40Stellig = 1;
    /// <summary>2-line (20 characters)</summary>
    public const short Zweizeilig20Stellig = 2;
  }
}
