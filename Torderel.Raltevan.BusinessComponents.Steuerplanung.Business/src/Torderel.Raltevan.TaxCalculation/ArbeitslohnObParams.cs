/*
 * Gathers every input of one wage item on top of BaseParams. The fields are nullable decimal
 * amounts, one int?, and plain bool switches. The bools have no null state, so each switch reads
 * false until set. Every numeric field can stay null when unknown.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ArbeitslohnObParams : BaseParams
    {
        public decimal? Abfindung { get; set; }
        public bool AntragAufFaktorverfahren { get; set; }
        public decimal? AnzahlKinderfreibetraege { get; set; }
        public decimal? AusserordentlicheEinnahme { get; set; }
        public decimal? AusserordentlicherVersorgungsbezug { get; set; }
        public decimal? Bemessungsgrundlage { get; set; }
        /// <summary>
        /// The two Bundesland fields, Krankenversicherungsart, Lohnsteuerklasse and
        /// Lohnzahlungszeitraum are decimal? numbers, not enums, so the type does not restrict
        /// their values.
        /// </summary>
        public decimal? BundeslandLohnsteuerrechtlicheArbeitsstaette { get; set; }
        public decimal? BundeslandSozialversicherungsrechtlicherBeschaeftigungsort { get; set; }
        public decimal? EingetragenerFreibetrag { get; set; }
        public decimal? ErsterMonatMitVersorgungsbezug { get; set; }
        public decimal? FaktorFuerLohnsteuerklassenVierVier { get; set; }
        public bool GesetzlicheRentenversicherungspflicht { get; set; }
        public decimal? Krankenversicherungsart { get; set; }
        public decimal? LaufendeEinnahmeInklusiveVersorgungsbezug { get; set; }
        public decimal? LetzterMonatMitVersorgungsbezug { get; set; }
        public decimal? Lohnsteuerklasse { get; set; }
        public decimal? Lohnzahlungszeitraum { get; set; }
        public decimal? MonatsbeitragPrivateKrankenPflegeversicherung { get; set; }
        public decimal? SelbstermittelteEinkommensteuerVorauszahlung { get; set; }
        public decimal? SelbstermittelteKirchensteuerVorauszahlung { get; set; }
        /// <summary>
        /// This bool sits among the self-determined prepayment amounts and defaults to false, like
        /// every bool in this class.
        /// </summary>
        public bool SelbstermittelteLohnsteuerVerwenden { get; set; }
        public decimal? SelbstermittelteSolidaritaetszuschlagVorauszahlung { get; set; }
        public decimal? SteuerpflichtigeArbeitgebererstattung { get; set; }
        public bool TariflicheBesteuerungDerAbfindung { get; set; }
        /// <summary>
        /// Versorgungsbeginn is the only int? here. ErsterMonatMitVersorgungsbezug and
        /// LetzterMonatMitVersorgungsbezug are decimal?.
        /// </summary>
        public int? Versorgungsbeginn { get; set; }
        public decimal? Versorgungsbezug { get; set; }
        public decimal? VersorgungsbezugErsterMonat { get; set; }
        public decimal? VersorgungsbezugSonderzahlung { get; set; }
        public decimal? Zusatzbeitragssatz { get; set; }
        public bool ZuschlagGesetzlichePflegeversicherung { get; set; }
    }
}
