#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00962Zahlung {
        public const int Id = 962;

        public const string Bausparguthaben = "BAUSPG";

        public const string Giroguthaben = "GIROG";

        public const string Sparkonto = "SPARKO";

        public const string SparplanRatensparvertrag = "SPARPL";

        public const string Tagesgeldkonto = "TAGGEL";

        public const string Termingeld = "TERM";

        public const string SonstigesGuthaben = "SONG";
    }
}
#pragma warning restore 1591
