#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00503Ergebniserm {
        public const int Id = 503;

        public const short Bilanzierung = 1;

        public const short Einnahmenueberschussrechnung = 2;
    }
}
#pragma warning restore 1591
