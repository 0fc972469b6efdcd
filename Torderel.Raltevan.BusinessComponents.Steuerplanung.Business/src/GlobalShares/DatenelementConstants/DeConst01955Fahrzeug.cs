#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01955Fahrzeug {
        public const int Id = 1955;

        public const string Kraftfahrzeug = "KFZ";

        public const string Schiff = "SCHIF";

        public const string WohnmobilWagen = "WOHNW";

        public const string SonstigesFahrzeug = "SONFZ";
    }
}
#pragma warning restore 1591
