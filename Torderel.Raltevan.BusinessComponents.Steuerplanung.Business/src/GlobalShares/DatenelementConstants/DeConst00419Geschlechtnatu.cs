namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00419Geschlechtnatu
    {
        public const int Id = 419;

        public const char Maennlich = 'M';

        public const char Weiblich = 'W';
    }
}
