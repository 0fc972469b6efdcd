/*
 * Current-year prepayment result. For income tax, church tax and Solidaritaetszuschlag it records
 * the new assessment basis, the amounts already paid, a subsequent payment, amounts fixed too
 * high, and four new quarterly amounts. It also holds combined quarterly totals and the Abgeltung
 * amounts from capital gains tax. Every value is a separate nullable decimal, and the class itself
 * calculates nothing and checks nothing between fields.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenAktuellResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// One assessment basis per tax type: income tax, church tax and Solidaritaetszuschlag.
        /// </summary>
        public decimal? BemessungsgrundlageNeueEinkommensteuerVorauszahlung { get; set; }
        public decimal? BemessungsgrundlageNeueKirchensteuerVorauszahlung { get; set; }
        public decimal? BemessungsgrundlageNeueSolidaritaetszuschlagVorauszahlung { get; set; }
        /// <summary>
        /// Amounts already paid, again split by the same three tax types.
        /// </summary>
        public decimal? BereitsBezahlteEinkommensteuerVorauszahlungen { get; set; }
        public decimal? BereitsBezahlteKirchensteuerVorauszahlungen { get; set; }
        public decimal? BereitsBezahlteSolidaritaetszuschlagVorauszahlungen { get; set; }
        /// <summary>
        /// Capital-gains-tax Abgeltung shares for income tax, church tax and Solz. The Solz field
        /// appears further down, because members are listed alphabetically.
        /// </summary>
        public decimal? EinkommensteuerAbgeltungKapitalertragsteuern { get; set; }
        public decimal? KirchensteuerAbgeltungKapitalertragsteuern { get; set; }
        /// <summary>
        /// Subsequent payments, one per tax type.
        /// </summary>
        public decimal? NachtraeglicheEinkommensteuerVorauszahlung { get; set; }
        public decimal? NachtraeglicheKirchensteuerVorauszahlung { get; set; }
        public decimal? NachtraeglicheSolidaritaetszuschlagVorauszahlung { get; set; }
        /// <summary>
        /// Quarter fields are declared in alphabetical order (Drittes, Erstes, Viertes, Zweites),
        /// not in calendar order. Code that maps quarter numbers to properties must use the names.
        /// </summary>
        public decimal? NeueEinkommensteuerVorauszahlungDrittesQuartal { get; set; }
        public decimal? NeueEinkommensteuerVorauszahlungErstesQuartal { get; set; }
        public decimal? NeueEinkommensteuerVorauszahlungViertesQuartal { get; set; }
        public decimal? NeueEinkommensteuerVorauszahlungZweitesQuartal { get; set; }
        public decimal? NeueKirchensteuerVorauszahlungDrittesQuartal { get; set; }
        public decimal? NeueKirchensteuerVorauszahlungErstesQuartal { get; set; }
        public decimal? NeueKirchensteuerVorauszahlungViertesQuartal { get; set; }
        public decimal? NeueKirchensteuerVorauszahlungZweitesQuartal { get; set; }
        public decimal? NeueSolidaritaetszuschlagVorauszahlungDrittesQuartal { get; set; }
        public decimal? NeueSolidaritaetszuschlagVorauszahlungErstesQuartal { get; set; }
        public decimal? NeueSolidaritaetszuschlagVorauszahlungViertesQuartal { get; set; }
        public decimal? NeueSolidaritaetszuschlagVorauszahlungZweitesQuartal { get; set; }
        /// <summary>
        /// Combined per-quarter values with no tax-type prefix. Nothing here makes them equal the
        /// sum of the tax-specific quarterly fields.
        /// </summary>
        public decimal? NeueVorauszahlungDrittesQuartal { get; set; }
        public decimal? NeueVorauszahlungErstesQuartal { get; set; }
        public decimal? NeueVorauszahlungViertesQuartal { get; set; }
        public decimal? NeueVorauszahlungZweitesQuartal { get; set; }
        public decimal? SolidaritaetszuschlagAbgeltungKapitalertragsteuern { get; set; }
        /// <summary>
        /// Amounts fixed too high, one per tax type.
        /// </summary>
        public decimal? ZuHochFestgesetzteEinkommensteuerVorauszahlungen { get; set; }
        public decimal? ZuHochFestgesetzteKirchensteuerVorauszahlungen { get; set; }
        public decimal? ZuHochFestgesetzteSolidaritaetszuschlagVorauszahlungen { get; set; }
    }
}
