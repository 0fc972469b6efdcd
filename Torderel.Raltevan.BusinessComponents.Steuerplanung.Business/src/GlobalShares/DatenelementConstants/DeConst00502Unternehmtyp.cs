#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00502Unternehmtyp {
        public const int Id = 502;

        public const short Einzelunternehmen = 1;

        public const short Personengesellschaft = 2;

        public const short Kapitalgesellschaft = 3;
    }
}
#pragma warning restore 1591
