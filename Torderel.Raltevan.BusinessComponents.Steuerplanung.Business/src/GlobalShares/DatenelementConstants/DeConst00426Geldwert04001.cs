namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00426Geldwert04001
    {
        public const int Id = 426;
    }
}
