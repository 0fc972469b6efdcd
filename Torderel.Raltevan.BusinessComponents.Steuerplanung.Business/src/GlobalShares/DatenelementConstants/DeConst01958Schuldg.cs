#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01958Schuldg {
        public const int Id = 1958;

        public const string Kapitalschuld = "KASCH";

        public const string WiederkehrendeLast = "LNUTZ";

        public const string Steuerschuld = "STSCH";

        public const string UEbrigeVerbindlichkeit = "UEBVB";
    }
}
#pragma warning restore 1591
