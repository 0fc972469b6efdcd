#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00812Grundst {
        public const int Id = 812;

        public const string Doppelhaushaelfte = "DOPPEL";

        public const string Eigentumswohnung = "WOHNUNG";

        public const string Einfamilienhaus = "EINFAM";

        public const string FerienUndWochenendhausWohnung = "FERIEN";

        public const string GemischtGenutztesGrundstueck = "MISCHGR";

        public const string Geschaeftsgrundstueck = "GESCHGR";

        public const string Mehrfamilienhaus = "MEHRFAM";

        public const string Reihenhaus = "REIHEN";

        public const string Zweifamilienhaus = "ZWEIFAM";

        public const string SonstigesBebautesGrundstueck = "SONBEB";

        public const string InBebauungBefindlichesGrundstueck = "BEBAUEN";

        public const string UnbebautesGrundstueck = "UNBEBAU";
    }
}
#pragma warning restore 1591
