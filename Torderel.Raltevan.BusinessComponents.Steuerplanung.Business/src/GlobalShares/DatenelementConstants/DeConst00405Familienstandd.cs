namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00405Familienstandd
    {
        public const int Id = 405;

        public const string Ledig = "LE";

        public const string Verheiratet = "VH";

        public const string Geschieden = "GS";

        public const string Verwitwet = "VW";

        public const string DauerndGetrenntLebend = "GT";

        public const string LebenspartnerschaftEingetragen = "PE";

        public const string LebenspartnerschaftAufgehoben = "PA";
    }
}
