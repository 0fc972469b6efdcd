namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00420Beruecksichtigu
    {
        public const int Id = 420;

        public const string SchulBerufsausbildung = "AUSBILDG";

        public const string UEbergangszeitVonHoechstensVierMonaten = "UEBERGANG";

        public const string FehlenderAusbildungsplatz = "FEHLAUSB";

        public const string FreiwilligendienstKeinZivildienst = "FREIDST";

        public const string FreiwilligerWehrdienst = "FREIWEHR";

        public const string ArbeitSuchend = "ARBEITSU";

        public const string GesetzlicherGrundwehrZivildienstOderDavonBefreienderDienst = "GRDDST";

        public const string WegenBehinderungAuSSerstandeSichSelbstZuUnterhalten = "BEHINDERG";
    }
}
