using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00157Rechtsgrundlage
  {
    /// <summary>Internal constant for DatenElementId 157</summary>
    public const int Id = 157; // 0x0000009D
    /// <summary>Public law.</summary>
    public const short OEffentlichesRecht = 1;
    /// <summary>Private law.</summary>
    public const short PrivatesRecht = 2;
  }
}
