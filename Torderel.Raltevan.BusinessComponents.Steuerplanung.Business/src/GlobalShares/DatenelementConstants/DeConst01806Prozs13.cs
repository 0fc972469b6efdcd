#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01806Prozs13 {
        public const int Id = 1806;
    }
}
#pragma warning restore 1591
