#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00513Lzz {
        public const int Id = 513;

        public const short Jahr = 1;

        public const short Monat = 2;

        public const short Woche = 3;

        public const short Tag = 4;
    }
}
#pragma warning restore 1591
