using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00228Formatgrosssch
  {
    /// <summary>Internal constant for DatenElementId 228</summary>
    public const int Id = 228; // 0x000000E4
    /// <summary>Texts as saved.</summary>
    public const short TexteWieGespeichert = 0;
    /// <summary>FiBu account descriptions in upper case, other texts as saved.</summary>
    public const short FibuKontenbeschriftungenGroSS = 1;
    /// <summary>All text in upper case.</summary>
    public const short AlleTexteInGroSSbuchstaben = 2;
  }
}
