using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00238Bezeichnung003
  {
    /// <summary>Internal constant for DatenElementId 238</summary>
    public const int Id = 238; // 0x000000EE
  }
}
