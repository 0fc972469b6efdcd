#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01956Hausrat {
        public const int Id = 1956;

        public const string Antiquitaet = "ANTIQ";

        public const string Elektrogeraet = "ELEKT";

        public const string Kleidung = "KLEID";

        public const string Moebel = "MOEB";

        public const string SonstigerHausratgegenstand = "SONHR";
    }
}
#pragma warning restore 1591
