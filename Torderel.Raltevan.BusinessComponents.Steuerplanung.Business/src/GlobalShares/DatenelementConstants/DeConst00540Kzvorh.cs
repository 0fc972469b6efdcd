#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00540Kzvorh {
        public const int Id = 540;

        public const char Nein = '0';

        public const char JA = '1';
    }
}
#pragma warning restore 1591
