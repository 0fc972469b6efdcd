namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00418Beteiligungsart
    {
        public const int Id = 418;

        public const string PersoenlichHaftenderOhgGesellschafter = "OHGGES";

        public const string Komplementaer = "KOMPLEM";

        public const string Kommanditist = "KOMMAND";

        public const string SonstigerMitunternehmerOhneHaftungsbeschraenkung = "MITOH";

        public const string SonstigerMitunternehmerMitHaftungsbeschraenkung = "MITMH";

        public const string SonstigerGesellschafterGemeinschafterOhneHaftungsbeschraenkung = "GESOH";

        public const string SonstigerGesellschafterGemeinschafterMitHaftungsbeschraenkung = "GESMH";

        public const string TreuhaenderVollhafter = "TREUH";

        public const string TreuhaenderTeilhafter = "TREUTEI";

        public const string TreuhaenderDerNurFuerEinenHaftungsbeschraenktenTreugeberTaetigIst = "TREUHMH";

        public const string EhemaligerGesellschafterRechtsnachfolgerMitPensionsanspruch = "GESPENS";
    }
}
