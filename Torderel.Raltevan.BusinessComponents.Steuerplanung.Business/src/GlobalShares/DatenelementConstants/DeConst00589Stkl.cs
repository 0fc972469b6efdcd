#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00589Stkl {
        public const int Id = 589;

        public const short Steuerklasse1 = 1;

        public const short Steuerklasse2 = 2;

        public const short Steuerklasse3 = 3;

        public const short Steuerklasse4 = 4;

        public const short Steuerklasse5 = 5;

        public const short Steuerklasse6 = 6;
    }
}
#pragma warning restore 1591
