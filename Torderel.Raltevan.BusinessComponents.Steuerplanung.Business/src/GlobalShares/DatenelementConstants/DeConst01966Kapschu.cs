#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01966Kapschu {
        public const int Id = 1966;

        public const string Arbeitgeberdarlehen = "ARBG";

        public const string Bauspardarlehen = "BAUSP";

        public const string Bauzwischenkredit = "BAUZW";

        public const string HypothekenGrundschulddarlehen = "HYPOS";

        public const string Kontokorrentkredit = "KONKO";

        public const string Kreditkarte = "KKART";

        public const string Lombardkredit = "LOMB";

        public const string OEffentlichesBaudarlehen = "OEFFB";

        public const string Policendarlehen = "POLIC";

        public const string Rahmenkredit = "RAHM";

        public const string Teilzahlungskredit = "RATE";

        public const string SonstigerKredit = "SONK";
    }
}
#pragma warning restore 1591
