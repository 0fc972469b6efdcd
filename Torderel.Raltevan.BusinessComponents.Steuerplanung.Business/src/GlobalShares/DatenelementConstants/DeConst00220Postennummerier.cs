using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00220Postennummerier
  {
    /// <summary>Internal constant for DatenElementId 220</summary>
    public const int Id = 220; // 0x000000DC
    /// <summary>No numbering.</summary>
    public const short Keine = 0;
    /// <summary>Numbering according to GoB and HGB without gaps.</summary>
    public const short NachHgb = 5;
    /// <summary>Numbering according to GoB and HGB with gaps.</summary>
    public const short NachHgbMitLuecken = 6;
    /// <summary>Numbering according to GoB and HGB without gaps if only 1 item is available.</summary>
    public const short NachHgbKeineLueckenBeiNur1Posten = 50; // 0x00000032
    /// <summary>Numbering according to German Stock Corporation Act (AktG) without gaps.</summary>
    public const short NachAktG = 1;
    /// <summary>Numbering according to German Stock Corporation Act (AktG) with gaps.</summary>
    public const short NachAktGMitLuecken = 2;
    /// <summary>Numbering according to German Stock Corporation Act (AktG) without gaps if only 1 item is available.</summary>
    public const short NachAktGKeineLueckenBeiNur1Posten = 10; // 0x0000000A
    /// <summary>Numbering according to German Cooperative Societies Act (GenG) without gaps.</summary>
    public const short NachGenG = 3;
    /// <summary>Numbering according to German Cooperative Societies Act (GenG) with gaps.</summary>
    public const short NachGenGMitLuecken = 4;
    /// <summary>Numbering according to German Cooperative Societies Act (GenG) without gaps if only 1 item is available.</summary>
    public const short NachGenGKeineLueckenBeiNur1Posten = 30; // 0x0000001E
  }
}
