#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00506Bilanzglied {
        public const int Id = 506;

        public const short GliederungKapCoRiLiG = 1;

        public const short AndereGliederung = 2;

        public const short NormaleGliederung = 3;
    }
}
#pragma warning restore 1591
