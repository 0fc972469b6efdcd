using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00236Prozentsatzin3
  {
    /// <summary>Internal constant for DatenElementId 236</summary>
    public const int Id = 236; // 0x000000EC
  }
}
