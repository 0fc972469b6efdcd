using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00175Anzahl02
  {
    /// <summary>Internal constant for DatenElementId 175</summary>
    public const int Id = 175; // 0x000000AF
  }
}
