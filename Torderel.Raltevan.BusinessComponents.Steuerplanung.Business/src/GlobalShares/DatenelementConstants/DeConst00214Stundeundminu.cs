using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00214Stundeundminu
  {
    /// <summary>Internal constant for DatenElementId 214</summary>
    public const int Id = 214; // 0x000000D6
  }
}
