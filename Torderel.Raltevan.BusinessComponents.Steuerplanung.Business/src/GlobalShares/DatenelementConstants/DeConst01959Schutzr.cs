#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01959Schutzr {
        public const int Id = 1959;

        public const string Erfindung = "ERFIND";

        public const string Patent = "PATENT";

        public const string Urheberrecht = "URHEB";

        public const string SonstigesSchutzrecht = "SONSR";
    }
}
#pragma warning restore 1591
