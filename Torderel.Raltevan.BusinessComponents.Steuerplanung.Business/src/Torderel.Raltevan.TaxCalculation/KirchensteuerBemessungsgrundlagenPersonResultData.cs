/*
 * Stores one person's Kirchensteuer base figures and is the type of the
 * BemessungsgrundlagenSteuerpflichtiger and BemessungsgrundlagenEhegatte slots of
 * KirchensteuerResultData.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerBemessungsgrundlagenPersonResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? GesamtbetragDerEinkuenfte { get; set; }
        /// <summary>
        /// The month counts are decimal? rather than int?, so fractional month values are
        /// representable.
        /// </summary>
        public decimal? GlaubensverschiedeneMonate { get; set; }
        public decimal? Kappungssatz { get; set; }
        public decimal? MonateMitKirchensteuerpflicht { get; set; }
        public decimal? SteuerAufGesamtbetrag { get; set; }
        public decimal? SteuerAufSummeDerEinkuenfte { get; set; }
        public decimal? SummeDerEinkuenfte { get; set; }
    }
}
