#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00515Tariffunktion {
        public const int Id = 515;

        public const short LinearProgressivMitDreiStufen = 1;

        public const short LinearProgressivMitVierStufen = 2;

        public const short LinearProgressivMitZweiStufen = 0;

        public const short StufentarifMitDreiStufen = 4;

        public const short StufentarifMitVierStufen = 5;

        public const short StufentarifMitZweiStufen = 3;
    }
}
#pragma warning restore 1591
