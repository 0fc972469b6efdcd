/*
 * Holds the computed FestzusetzendeEinkommensteuer next to the shared StandardData,
 * Veranlagungsform and Modus, along with nested results.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class FestzusetzendeEinkommensteuerResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Reductions and increases sit in nested result objects, while the tax itself and
        /// NichtAbziehbareTarifglaettung32c are plain amounts.
        /// </summary>
        public SteuerermaessigungenResultData AnsetzbareSteuerermaessigungen { get; set; }
        public decimal? FestzusetzendeEinkommensteuer { get; set; }
        public decimal? NichtAbziehbareTarifglaettung32c { get; set; }
        public SteuererhoehungenResultData Steuererhoehungen { get; set; }
    }
}
