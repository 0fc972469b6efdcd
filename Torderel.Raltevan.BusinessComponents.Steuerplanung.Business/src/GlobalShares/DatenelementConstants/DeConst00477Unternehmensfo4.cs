#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00477Unternehmensfo4 {
        public const int Id = 477;

        public const short Einzelfirma = 1;

        public const short Kapitalgesellschaft = 2;

        public const short Genossenschaft = 3;

        public const short GesellschaftDesBuergerlichenRechts = 4;

        public const short GmbHundCoKG = 5;

        public const short Kommanditgesellschaft = 6;

        public const short OffeneHandelsgesellschaft = 7;

        public const short Verein = 8;

        public const short Stiftung = 9;

        public const short KoerperschaftDesOeffentlichenRechts = 10;
    }
}
#pragma warning restore 1591
