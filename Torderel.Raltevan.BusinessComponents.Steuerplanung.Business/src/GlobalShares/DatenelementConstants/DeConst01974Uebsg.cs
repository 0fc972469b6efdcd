#pragma warning disable 1591


namespace Torderel.Raltevan.GlobalShares.DatenelementConstants {
    [System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst01974Uebsg {
        public const int Id = 1974;

        public const string AusstehendeEinlage = "EINL";

        public const string Sachleistungsverpflichtung = "SACHL";

        public const string SonstigeSchuld = "SOSCH";

        public const string Leasingverbindlichkeit = "LEASV";
    }
}
#pragma warning restore 1591
