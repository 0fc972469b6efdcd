/*
 * Implements IResultData with the usual StandardData, Veranlagungsform and Modus header, plus two
 * nullable totals: Sonderausgaben and Vorsorgeaufwendungen.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SonderausgabenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Sonderausgaben { get; set; }
        public decimal? Vorsorgeaufwendungen { get; set; }
    }
}
