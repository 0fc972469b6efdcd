using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00172Bezeichnung014
  {
    /// <summary>Internal constant for DatenElementId 172</summary>
    public const int Id = 172; // 0x000000AC
  }
}
