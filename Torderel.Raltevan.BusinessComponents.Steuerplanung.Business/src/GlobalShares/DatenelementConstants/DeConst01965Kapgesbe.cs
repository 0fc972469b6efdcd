#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01965Kapgesbe {
        public const int Id = 1965;

        public const string Aktien = "AKTIEN";

        public const string GmbHGeschaeftsanteil = "GMBHANT";

        public const string Kommanditaktien = "KOMMAKT";

        public const string UnternehmergesellschaftLimitedAnteil = "LTDANT";
    }
}
#pragma warning restore 1591
