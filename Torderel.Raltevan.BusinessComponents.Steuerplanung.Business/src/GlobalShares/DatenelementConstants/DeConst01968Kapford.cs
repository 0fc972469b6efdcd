#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01968Kapford {
        public const int Id = 1968;

        public const string Bundesschatzbrief = "BSCHB";

        public const string Darlehensforderung = "DARL";

        public const string Erbauseinandersetzungsforderung = "ERBAU";

        public const string Finanzierungsschatz = "FINAS";

        public const string HypothekenGrundschuldforderung = "HYPOF";

        public const string Kaufpreisforderung = "KAUFP";

        public const string Pflichtteilsanspruch = "PFLA";

        public const string Rentenauszahlplan = "RPLAN";

        public const string SparbriefFestgeld = "SPARB";

        public const string TantiemenLohnGehaltsforderung = "TANTF";

        public const string Versicherungsanspruch = "VERSA";

        public const string SonstigeKapitalforderung = "SONKF";
    }
}
#pragma warning restore 1591
