#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00504Einkunftsart {
        public const int Id = 504;

        public const short Gewerbebetrieb = 1;

        public const short SelbstaendigeArbeitFreiberufler = 2;

        public const short LandUndForstwirtschaft = 3;
    }
}
#pragma warning restore 1591
