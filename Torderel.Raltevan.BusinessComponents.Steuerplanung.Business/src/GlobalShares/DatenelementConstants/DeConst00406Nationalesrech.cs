namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00406Nationalesrech
    {
        public const int Id = 406;

        public const string Deutschland = "DE";

        public const string OEsterreich = "AT";
    }
}
