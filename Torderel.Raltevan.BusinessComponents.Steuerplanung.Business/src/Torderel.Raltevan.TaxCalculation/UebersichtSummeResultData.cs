/*
 * Totals object for the overview, referenced as Summe by both overview result classes. Unlike
 * them, it does not implement IResultData and has no StandardData header.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Totals of the overview of assessment periods.
    /// </summary>
    public class UebersichtSummeResultData
    {
        /// <summary>
        /// A nested SteuerbelastungResultData that stays null until it is assigned.
        /// </summary>
        public SteuerbelastungResultData Steuerbelastung { get; set; }
        public decimal? Zahlungssaldo { get; set; }
        public decimal? ZahlungssaldoEinkommensteuer { get; set; }
        public decimal? ZahlungssaldoKirchensteuer { get; set; }
        public decimal? ZahlungssaldoSolidaritaetszuschlag { get; set; }
    }
}
