#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01964Persges {
        public const int Id = 1964;

        public const string AtypischeStilleGesellschaft = "ASTILL";

        public const string GesellschaftDesBuergerlichenRechts = "GBR";

        public const string GmbHundCoKG = "GMBHCO";

        public const string Kommanditgesellschaft = "KG";

        public const string OffeneHandelsgesellschaft = "OHG";

        public const string Partnerschaftsgesellschaft = "PARTG";

        public const string SonstigePersonengesellschaft = "SPERSG";
    }
}
#pragma warning restore 1591
