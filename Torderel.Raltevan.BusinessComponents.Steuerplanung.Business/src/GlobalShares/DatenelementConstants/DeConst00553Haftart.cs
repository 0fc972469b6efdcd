#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00553Haftart {
        public const int Id = 553;

        public const string UnbeschraenktHaftenderGesellschafter = "UNBESCH";

        public const string Mitunternehmer = "MITUNT";

        public const string Kommanditist = "KOMMAND";

        public const string Komplementaer = "KOMPLEM";

        public const string BeschraenktHaftenderGesellschafter = "BESCHR";

        public const string MittelbarerMitunternehmer = "MITMIT";

        public const string Mitreeder = "MITREED";

        public const string Partner = "PARTNER";
    }
}
#pragma warning restore 1591
