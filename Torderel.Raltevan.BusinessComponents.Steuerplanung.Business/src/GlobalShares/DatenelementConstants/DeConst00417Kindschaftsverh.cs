namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00417Kindschaftsverh
    {
        public const int Id = 417;

        public const string LeiblichesKind = "LEIBL";

        public const string Pflegekind = "PFLEG";

        public const string Adoptivkind = "ADOPT";

        public const string ImHaushaltAufgenStiefkind = "STIEF";

        public const string ImHaushaltAufgenEnkelkind = "ENKEL";
    }
}
