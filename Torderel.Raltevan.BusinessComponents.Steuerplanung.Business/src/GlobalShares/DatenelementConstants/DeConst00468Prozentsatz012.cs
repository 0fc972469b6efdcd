#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00468Prozentsatz012 {
        public const int Id = 468;
    }
}
#pragma warning restore 1591
