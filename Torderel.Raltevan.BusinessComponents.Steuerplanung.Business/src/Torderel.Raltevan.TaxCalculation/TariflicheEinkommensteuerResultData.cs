/*
 * Minimal IResultData result: the standard header plus one nullable TariflicheEinkommensteuer
 * amount.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class TariflicheEinkommensteuerResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? TariflicheEinkommensteuer { get; set; }
    }
}
