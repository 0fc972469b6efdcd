namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00401Untforwboest
    {
        public const int Id = 401;

        public const string Einzelunternehmer = "S00101";

        public const string FreierBeruf = "S00102";

        public const string LandUndForstwirtschaftlichesEinzelunternehmen = "S00103";

        public const string Kleingewerbe = "S00104";

        public const string GesellschaftMitBeschraenkterHaftung = "S00105";

        public const string OffeneGesellschaft = "S00106";

        public const string GesellschaftBuergerlichenRechts = "S00107";

        public const string Arbeitsgemeinschaft = "S00109";

        public const string Aktiengesellschaft = "S00110";

        public const string Kommanditgesellschaft = "S00111";

        public const string AgundCoKG = "S00112";

        public const string GenossenschaftBeschraenkteHaftung = "S00113";

        public const string GenossenschaftUnbeschraenkteHaftung = "S00114";

        public const string GmbHundCoKG = "S00115";

        public const string Verein = "S00116";

        public const string StiftungAltesRecht = "S00117";

        public const string Privatstiftung = "S00118";

        public const string Keg = "S00119";

        public const string Oeg = "S00120";

        public const string Grundstuecksgemeinschaft = "S00121";

        public const string AtypischeStilleGesellschaft = "S00122";

        public const string Miteigentuemerschaft = "S00123";

        public const string Sparkasse = "S00124";

        public const string KoerperschaftDesOeffentlichenRechts = "S00126";

        public const string EingetrageneErwerbsgesellschaft = "S00127";

        public const string StilleGesellschaft = "S00128";

        public const string GmbHundStill = "S00129";

        public const string AgundStill = "S00130";

        public const string EuropaeischeAktiengesellschaftMitVerwaltungsrat = "S00032";

        public const string EuropaeischeGenossenschaftMitVerwaltungsrat = "S00033";

        public const string EuropaeischeGenossenschaftMitVorstandAufsichtsrat = "S00034";

        public const string EuropaeischeWirtschaftlicheInteressenvereinigung = "S00035";

        public const string SonstigeKapitalgesellschaft = "S00030";

        public const string EuropaeischeAktiengesellschaftMitVorstandAufsichtsrat = "S00021";

        public const string Sonstige = "S00014";

        public const string SonstigePersonengesellschaft = "S00008";

        public const string Limited = "S00024";

        public const string LimitedPartnership = "S00802";

        public const string PublicCompanyLimitedByShares = "S00803";

        public const string PrivateCompanyLimitedByShares = "S00804";
    }
}
