#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00473Wirtschaftssub1 {
        public const int Id = 473;

        public const string Betrieb = "BTR";

        public const string NatuerlichePerson = "PER";

        public const string Neutrum = "NTR";
    }
}
#pragma warning restore 1591
