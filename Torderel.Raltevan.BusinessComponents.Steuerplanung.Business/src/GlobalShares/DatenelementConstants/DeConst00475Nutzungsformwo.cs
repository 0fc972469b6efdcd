#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00475Nutzungsformwo {
        public const int Id = 475;

        public const string Eigennutzung = "Eigennutz";

        public const string VermietungVerpachtung = "Vermiet";

        public const string UnentgeltlicheNutzungsueberlassung = "UnentNutz";

        public const string KeineNutzung = "KeineNutz";

        public const string SelbstnutzungUndVermietung = "MischNutz";
    }
}
#pragma warning restore 1591
