#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00479Gewinnermittlu1 {
        public const int Id = 479;

        public const short Bilanz = 1;

        public const short Einnahmenueberschussrechnung = 2;
    }
}
#pragma warning restore 1591
