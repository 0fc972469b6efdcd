using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00151Zeitdauerinmi
  {
    /// <summary>Internal constant for DatenElementId 151</summary>
    public const int Id = 151; // 0x00000097
  }
}
