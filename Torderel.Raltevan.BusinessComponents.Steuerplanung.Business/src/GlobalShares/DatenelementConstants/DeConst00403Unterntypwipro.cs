namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00403Unterntypwipro
    {
        public const int Id = 403;

        public const short Einzelunternehmen = 2;

        public const short Personengesellschaft = 3;

        public const short Kapitalgesellschaft = 4;
    }
}
