#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01971Realsich {
        public const int Id = 1971;

        public const string Eigentumsvorbehalt = "VORBE";

        public const string Forderungsabtretung = "ABTR";

        public const string Grundschuld = "GRSCH";

        public const string Hypothek = "HYPO";

        public const string Sicherungsuebereignung = "UEBER";

        public const string Verpfaendung = "VPFAN";
    }
}
#pragma warning restore 1591
