#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01962Uebsavg {
        public const int Id = 1962;

        public const string AnteilAnGeschlossenemImmobilienfonds = "GIMMOF";

        public const string EinrichtungsgegenstandInVermieteterImmobilie = "MIETWO";

        public const string Sachleistungsanspruch = "SACHAN";

        public const string SonstigesSachgut = "SOSACH";
    }
}
#pragma warning restore 1591
