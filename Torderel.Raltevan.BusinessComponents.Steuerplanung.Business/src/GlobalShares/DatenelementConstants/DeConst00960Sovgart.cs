#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00960Sovgart {
        public const int Id = 960;

        public const string RentenPensionsanspruch = "ARENT";

        public const string WiederkehrenderAnspruch = "ANUTZ";

        public const string Schutzrecht = "SCHUR";
    }
}
#pragma warning restore 1591
