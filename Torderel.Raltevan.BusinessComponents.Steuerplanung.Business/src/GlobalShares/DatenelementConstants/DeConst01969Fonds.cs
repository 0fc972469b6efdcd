#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01969Fonds {
        public const int Id = 1969;

        public const string Aktienfonds = "AKTIE";

        public const string Dachfonds = "DACH";

        public const string Geldmarktfonds = "GELD";

        public const string GemischterFonds = "MISCH";

        public const string OffenerImmobilienfonds = "IMMO";

        public const string Rentenfonds = "RENTE";

        public const string SonstigerInvestmentfonds = "SONIF";
    }
}
#pragma warning restore 1591
