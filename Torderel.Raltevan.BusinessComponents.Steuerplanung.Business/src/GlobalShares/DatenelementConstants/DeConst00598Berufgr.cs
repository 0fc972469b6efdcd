#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00598Berufgr {
        public const int Id = 598;

        public const string AngestellteArbeiter = "ANSTELL";

        public const string BeamteRichter = "BEAMTE";

        public const string FreiberuflerGewerbetreibende = "FREIRUF";

        public const string SonstigeBerufsgruppe = "SONSTBG";
    }
}
#pragma warning restore 1591
