#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00964Artwertg {
        public const int Id = 964;

        public const string Edelmetalle = "METALL";

        public const string EdelmetallkontoZertifikate = "METALK";

        public const string EdelsteinePerlen = "STEIN";

        public const string Kunstgegenstand = "KUNSTG";

        public const string Muenzen = "MUENZE";

        public const string Sammlung = "SAMML";

        public const string Schmuck = "SCHMUK";

        public const string SonstigerWertgegenstand = "SONWG";
    }
}
#pragma warning restore 1591
