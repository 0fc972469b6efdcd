namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00404Gueterstandsdd
    {
        public const int Id = 404;

        public const short ZugewinngemeinschaftGesetzlicherGueterstand = 1;

        public const short ModifizierteZugewinngemeinschaft = 2;

        public const short Guetergemeinschaft = 3;

        public const short FortgesetzteGuetergemeinschaft = 4;

        public const short Guetertrennung = 5;

        public const short AndererVertraglicherGueterstand = 6;

        public const short EigentumsUndVermoegensgemeinschaftGesetzlicherGueterstandDdr = 7;

        public const short Errungenschaftsgemeinschaft = 8;

        public const short Fahrnisgemeinschaft = 9;

        public const short GueterstandNachAuslaendischemRecht = 10;
    }
}
