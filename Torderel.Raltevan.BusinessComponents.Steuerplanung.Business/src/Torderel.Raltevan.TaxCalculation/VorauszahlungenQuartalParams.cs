/*
 * Quarterly prepayment inputs on BaseParams: four quarter amounts for each of income tax, church
 * tax and Solz, last-paid-quarter markers, and a flag for different church tax prepayments.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenQuartalParams : BaseParams
    {
        /// <summary>
        /// Defaults to false, which is the state in which a differing church tax schedule has not
        /// been flagged.
        /// </summary>
        public bool AbweichendeKirchensteuerVorauszahlungen { get; set; }
        /// <summary>
        /// Quarter properties run alphabetically as Drittes, Erstes, Viertes, Zweites, so the order
        /// in which they are declared is not the chronological order.
        /// </summary>
        public decimal? EinkommensteuerVorauszahlungDrittesQuartal { get; set; }
        public decimal? EinkommensteuerVorauszahlungErstesQuartal { get; set; }
        public decimal? EinkommensteuerVorauszahlungViertesQuartal { get; set; }
        public decimal? EinkommensteuerVorauszahlungZweitesQuartal { get; set; }
        public decimal? KirchensteuerVorauszahlungDrittesQuartal { get; set; }
        public decimal? KirchensteuerVorauszahlungErstesQuartal { get; set; }
        public decimal? KirchensteuerVorauszahlungViertesQuartal { get; set; }
        public decimal? KirchensteuerVorauszahlungZweitesQuartal { get; set; }
        /// <summary>
        /// The last paid quarter is a nullable decimal rather than an int or an enum, and neither
        /// this field nor the church tax variant below is limited to a range here.
        /// </summary>
        public decimal? LetztesBezahltesQuartal { get; set; }
        public decimal? LetztesBezahltesQuartalKirchensteuer { get; set; }
        public decimal? SolidaritaetszuschlagVorauszahlungDrittesQuartal { get; set; }
        public decimal? SolidaritaetszuschlagVorauszahlungErstesQuartal { get; set; }
        public decimal? SolidaritaetszuschlagVorauszahlungViertesQuartal { get; set; }
        public decimal? SolidaritaetszuschlagVorauszahlungZweitesQuartal { get; set; }
    }
}
