/*
 * Holds the intermediate and final figures of one Riester calculation, from Grundzulage and
 * Kinderzulage through Zulage and GekuerzteZulage to Mindesteigenbeitrag and the Sonderausgaben
 * figures; amounts taken over from the Ehegatte sit in their own VomEhegattenUebertragene fields.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class RiesterResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? FoerderquoteOhneGuenstigerpruefung { get; set; }
        public decimal? GekuerzteZulage { get; set; }
        public decimal? Grundzulage { get; set; }
        public decimal? Kinderzulage { get; set; }
        public decimal? MaximalerGefoerderterSonderausgabenabzug { get; set; }
        public decimal? MaximalerSonderausgabenabzug { get; set; }
        /// <summary>
        /// Mindesteigenbeitrag, MindesteigenbeitragVorSockelbetrag,
        /// VorlaeufigerMindesteigenbeitrag, NotwendigerMindesteigenbeitrag and Sockelbetrag are all
        /// separate nullable fields; nothing in this class derives one from another.
        /// </summary>
        public decimal? Mindesteigenbeitrag { get; set; }
        public decimal? MindesteigenbeitragVorSockelbetrag { get; set; }
        public decimal? NichtGenutzteSonderausgabe { get; set; }
        public decimal? NotwendigerMindesteigenbeitrag { get; set; }
        public decimal? ProzentualerZulagenanspruch { get; set; }
        public decimal? Sockelbetrag { get; set; }
        public decimal? Sonderausgaben { get; set; }
        public decimal? SonderausgabenVorHoechstbetrag { get; set; }
        /// <summary>
        /// The four VomEhegattenUebertragene fields parallel the person's own Zulage fields, each
        /// independently nullable.
        /// </summary>
        public decimal? VomEhegattenUebertrageneGekuerzteZulage { get; set; }
        public decimal? VomEhegattenUebertrageneGrundzulage { get; set; }
        public decimal? VomEhegattenUebertrageneKinderzulage { get; set; }
        public decimal? VomEhegattenUebertrageneZulage { get; set; }
        public decimal? VorlaeufigerMindesteigenbeitrag { get; set; }
        public decimal? Zulage { get; set; }
    }
}
