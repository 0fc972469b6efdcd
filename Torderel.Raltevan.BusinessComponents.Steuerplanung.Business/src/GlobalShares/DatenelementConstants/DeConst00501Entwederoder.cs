#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00501Entwederoder {
        public const int Id = 501;

        public const short Ja = 1;

        public const short Nein = 0;
    }
}
#pragma warning restore 1591
