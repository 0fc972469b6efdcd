#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00599Wienutz {
        public const int Id = 599;

        public const string Altenteilsanspruch = "ALTENT";

        public const string AnspruchAusReallast = "REAL";

        public const string DauerwohnNutzungsrecht = "NUTZR";

        public const string Erbbauzinsrecht = "ERBBAU";

        public const string NieSSbrauchsanspruch = "NIESBR";

        public const string Unterhaltsanspruch = "UNTERH";

        public const string Wohnungsrecht = "WOHNR";

        public const string SonstigerDauernderAnspruch = "SONDAU";
    }
}
#pragma warning restore 1591
