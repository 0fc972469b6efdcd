using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00166Bezeichnung027
  {
    /// <summary>Internal constant for DatenElementId 166</summary>
    public const int Id = 166; // 0x000000A6
  }
}
