using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
  /// <summary>Internal</summary>
  [GeneratedCode("SOLVERIA Cockpit", "4.0")]
  internal sealed class DeConst00163Zuordnungstabe1
  {
    /// <summary>Internal constant for DatenElementId 163</summary>
    public const int Id = 163; // 0x000000A3
    /// <summary>Annual Financial Statements.</summary>
    public const string Jahresabschluss = "JAHR";
    /// <summary>Business Statistical Evaluation.</summary>
    public const string BetriebswirtschaftlicheAuswertung = "BWA";
    /// <summary>Interface function plan.</summary>
    public const string Schnittstellenfunktionsplan = "SSFP";
  }
}
