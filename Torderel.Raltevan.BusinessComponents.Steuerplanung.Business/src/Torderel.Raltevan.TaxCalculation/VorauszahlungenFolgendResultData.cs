/*
 * Next-year prepayment result. For each of income tax, church tax and Solidaritaetszuschlag it
 * holds the assessment basis, the Abgeltung and Lohnsteuer shares, and a new quarterly amount,
 * plus a combined quarterly value.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenFolgendResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? BemessungsgrundlageNeueEinkommensteuerVorauszahlung { get; set; }
        public decimal? BemessungsgrundlageNeueKirchensteuerVorauszahlung { get; set; }
        public decimal? BemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung { get; set; }
        public decimal? EinkommensteuerAbgeltungKapitalertragsteuern { get; set; }
        /// <summary>
        /// Income-tax share attributed to Lohnsteuer; it sits alongside the church tax and Solz
        /// counterparts.
        /// </summary>
        public decimal? EinkommensteuerLohnsteuern { get; set; }
        public decimal? KirchensteuerAbgeltungKapitalertragsteuern { get; set; }
        public decimal? KirchensteuerLohnsteuern { get; set; }
        /// <summary>
        /// One quarterly amount per tax type. The Folgend result uses a single vierteljaehrlich
        /// value instead of four quarter fields.
        /// </summary>
        public decimal? NeueVierteljaehrlicheEinkommensteuerVorauszahlung { get; set; }
        public decimal? NeueVierteljaehrlicheKirchensteuerVorauszahlung { get; set; }
        public decimal? NeueVierteljaehrlicheSolidaritaetszuschlagVorauszahlung { get; set; }
        /// <summary>
        /// A combined quarterly value stored separately from the three tax-specific ones, with
        /// nothing here keeping them in line.
        /// </summary>
        public decimal? NeueVierteljaehrlicheVorauszahlung { get; set; }
        public decimal? SolidaritaetszuschlagAbgeltungKapitalertragsteuern { get; set; }
        public decimal? SolidaritaetszuschlagLohnsteuern { get; set; }
    }
}
