using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00252Anzahl022
  {
    /// <summary>Internal constant for DatenElementId 252</summary>
    public const int Id = 252; // 0x000000FC
  }
}
