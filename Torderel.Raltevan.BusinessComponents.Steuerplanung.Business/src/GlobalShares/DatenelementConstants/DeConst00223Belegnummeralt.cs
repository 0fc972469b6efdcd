using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00223Belegnummeralt
  {
    /// <summary>Internal constant for DatenElementId 223</summary>
    public const int Id = 223; // 0x000000DF
  }
}
