#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01954Lebensv {
        public const int Id = 1954;

        public const string FondsgebundeneLebensversicherung = "FONLV";

        public const string Kapitallebensversicherung = "KAPLV";

        public const string Praemiendepotlebensversicherung = "PRAEV";

        public const string LeibrentenversicherungMitKapitalwahlrecht = "RENTV";

        public const string SonstigeKapitalbildendeLebensversicherung = "SONLV";
    }
}
#pragma warning restore 1591
