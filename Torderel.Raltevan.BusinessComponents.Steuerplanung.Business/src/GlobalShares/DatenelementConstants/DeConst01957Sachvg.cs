#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01957Sachvg {
        public const int Id = 1957;

        public const string Immobilie = "GRUND";

        public const string Wertgegenstand = "WERTG";

        public const string Fahrzeug = "FAHRZ";

        public const string Hausratgegenstand = "HAUSR";

        public const string UEbrigerSachvermoegensgegenstand = "UEBSV";
    }
}
#pragma warning restore 1591
