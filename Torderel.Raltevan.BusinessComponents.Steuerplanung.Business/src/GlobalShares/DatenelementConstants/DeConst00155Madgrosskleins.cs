using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00155Madgrosskleins
  {
    /// <summary>Internal constant for DatenElementId 155</summary>
    public const int Id = 155; // 0x0000009B
    /// <summary>Capital and lower case letters.</summary>
    public const short GroSSUndKleinschreibung = 1;
    /// <summary>Only capital letters.</summary>
    public const short NurGroSSbuchstaben = 0;
  }
}
