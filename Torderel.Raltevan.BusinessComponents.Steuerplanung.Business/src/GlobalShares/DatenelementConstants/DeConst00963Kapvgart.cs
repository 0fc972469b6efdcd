#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00963Kapvgart {
        public const int Id = 963;

        public const string Kapitalforderung = "FORD";

        public const string Guthaben = "GUTH";

        public const string FestverzinslichesWertpapier = "FESTW";

        public const string Kapitalgesellschaftsanteil = "BETKG";

        public const string Investmentanteil = "INVAN";

        public const string Lebensversicherung = "LEBV";

        public const string Steuererstattungsanspruch = "STERS";

        public const string UEbrigerKapitalvermoegensgegenstand = "UEBKV";
    }
}
#pragma warning restore 1591
