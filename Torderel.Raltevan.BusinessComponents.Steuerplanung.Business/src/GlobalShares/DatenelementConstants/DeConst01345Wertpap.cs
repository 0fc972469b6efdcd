#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01345Wertpap {
        public const int Id = 1345;

        public const string BundesanleiheObligation = "BUND";

        public const string AndereOeffentlicheAnleihe = "OEFF";

        public const string Bankobligation = "BANK";

        public const string Industrieanleihe = "INDU";

        public const string PfandbriefKommunalobligation = "PFAND";

        public const string SonstigeSchuldverschreibungSchuldbuchforderung = "SONSV";
    }
}
#pragma warning restore 1591
