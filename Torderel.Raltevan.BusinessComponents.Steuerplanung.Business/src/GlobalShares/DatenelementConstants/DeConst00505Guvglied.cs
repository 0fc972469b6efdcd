#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00505Guvglied {
        public const int Id = 505;

        public const short Gesamtkostenverfahren = 1;

        public const short Umsatzkostenverfahren = 2;
    }
}
#pragma warning restore 1591
