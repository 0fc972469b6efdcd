#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01960Uebkapvg {
        public const int Id = 1960;

        public const string BargeldGeldkarte = "BARGEL";

        public const string Schecks = "REISCH";

        public const string GenossenschaftlichesGeschaeftsguthaben = "GENGUT";

        public const string PartiarischesDarlehen = "PARTD";

        public const string StilleBeteiligung = "STILB";

        public const string Anlagezertifikate = "ZERTIF";

        public const string Bezugsrechte = "BEZUG";

        public const string Genussrechte = "GENUSS";

        public const string Optionsscheine = "OPTION";

        public const string SonstigeFinanzanlage = "SONFA";
    }
}
#pragma warning restore 1591
