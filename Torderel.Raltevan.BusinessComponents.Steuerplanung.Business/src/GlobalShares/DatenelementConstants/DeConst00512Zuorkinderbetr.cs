#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00512Zuorkinderbetr {
        public const int Id = 512;

        public const short Gewerbebetrieb = 1;

        public const short LandUndForstwirtschaft = 0;

        public const short NichtselbstaendigeArbeit = 3;

        public const short SelbstaendigeArbeit = 2;
    }
}
#pragma warning restore 1591
