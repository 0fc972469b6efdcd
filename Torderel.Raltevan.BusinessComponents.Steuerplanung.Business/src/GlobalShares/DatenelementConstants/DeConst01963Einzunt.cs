#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01963Einzunt {
        public const int Id = 1963;

        public const string FreiberuflichePraxisKanzlei = "FREIB";

        public const string GewerblichesEinzelunternehmen = "GEWB";

        public const string LandUndForstwirtschaftlichesUnternehmen = "LUFB";
    }
}
#pragma warning restore 1591
