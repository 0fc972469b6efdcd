using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00165Mandantennumme1
  {
    /// <summary>Internal constant for DatenElementId 165</summary>
    public const int Id = 165; // 0x000000A5
  }
}
