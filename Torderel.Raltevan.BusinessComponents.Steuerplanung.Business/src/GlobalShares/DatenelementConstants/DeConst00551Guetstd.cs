#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00551Guetstd {
        public const int Id = 551;

        public const string ZugewinngemeinschaftGesetzlicherGueterstand = "ZUGEWINNGEM";

        public const string ModifizierteZugewinngemeinschaft = "ZUGEWINNMOD";

        public const string Guetergemeinschaft = "GUETERGEM";

        public const string FortgesetzteGuetergemeinschaft = "GUETERGEMFO";

        public const string Guetertrennung = "GUETERTRENN";

        public const string AndererVertraglicherGueterstand = "VERTGUETER";

        public const string EigentumsUndVermoegensgemeinschaftGesetzlicherGueterstandDdr = "EIGENTUMGEM";

        public const string Errungenschaftsgemeinschaft = "ERRUNGENGEM";

        public const string Fahrnisgemeinschaft = "FAHRNISGEM";

        public const string GueterstandNachAuslaendischemRecht = "GUETERAUSL";
    }
}
#pragma warning restore 1591
