using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00153Steuersatzart
  {
    /// <summary>Internal constant for DatenElementId 153</summary>
    public const int Id = 153; // 0x00000099
    /// <summary>No rate.</summary>
    public const short Blank = 0;
    /// <summary>Fixed rate.</summary>
    public const short FesterSatz = 1;
    /// <summary>Zero rate.</summary>
    public const short NullSatz = 10; // 0x0000000A
    /// <summary>Reduced tax rate.</summary>
    public const short ErmaeSSigterSatz = 11; // 0x0000000B
    /// <summary>Standard tax rate.</summary>
    public const short NormalSatz = 12; // 0x0000000C
    /// <summary>Increased tax rate.</summary>
    public const short ErhoehterSatz = 13; // 0x0000000D
    /// <summary>Old reduced tax rate.</summary>
    public const short AlterErmaeSSigterSatz = 20; // 0x00000014
    /// <summary>Old standard tax rate details.</summary>
    public const short AlterNormalSatz = 21; // 0x00000015
    /// <summary>Tax rate for agricultural enterprises.</summary>
    public const short SteuersatzLandwirtschaftlicherBetriebe = 30; // 0x0000001E
    /// <summary>Tax rate for travel expenses.</summary>
    public const short SteuersatzFuerReisekosten = 40; // 0x00000028
  }
}
