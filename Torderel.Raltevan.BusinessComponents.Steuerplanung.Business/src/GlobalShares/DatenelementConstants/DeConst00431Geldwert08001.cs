namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00431Geldwert08001
    {
        public const int Id = 431;
    }
}
