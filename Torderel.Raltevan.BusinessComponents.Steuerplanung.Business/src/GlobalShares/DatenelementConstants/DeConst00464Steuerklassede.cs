#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00464Steuerklassede {
        public const int Id = 464;

        public const char Klasse1 = '1';

        public const char Klasse2 = '2';

        public const char Klasse3 = '3';

        public const char Klasse4 = '4';

        public const char Klasse5 = '5';

        public const char Klasse6 = '6';
    }
}
#pragma warning restore 1591
