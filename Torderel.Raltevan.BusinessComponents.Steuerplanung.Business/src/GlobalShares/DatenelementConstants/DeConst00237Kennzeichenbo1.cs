using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00237Kennzeichenbo1
  {
    /// <summary>Internal constant for DatenElementId 237</summary>
    public const int Id = 237; // 0x000000ED
    /// <summary>No.</summary>
    public const char Nein = 'N';
    /// <summary>Yes.</summary>
    public const char JA = 'J';
  }
}
