#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01973Perssich {
        public const int Id = 1973;

        public const string Ausfallbuergschaft = "AUSFAL";

        public const string GewoehnlicheBuergschaft = "GEWOEH";

        public const string Mitbuergschaft = "MIT";

        public const string SelbstschuldnerischeBuergschaft = "SELBST";

        public const string Teilbuergschaft = "TEIL";

        public const string SchuldbeitrittMituebernahme = "BEITR";

        public const string AbtretungZukuenftigerTantiemenLohnGehaltsansprueche = "LOHNAB";

        public const string BankbuergschaftAvalkredit = "BANKB";
    }
}
#pragma warning restore 1591
