#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00511Familienart {
        public const int Id = 511;

        public const short Alleinverdiener = 1;

        public const short Erwerbstaetig = 0;
    }
}
#pragma warning restore 1591
