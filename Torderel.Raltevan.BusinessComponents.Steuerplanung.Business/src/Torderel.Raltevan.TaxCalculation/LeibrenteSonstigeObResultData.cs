/*
 * Returns a nullable Ertragsanteil amount and an ErtragsanteilBemessungsgrundlagenResultData
 * block, which is null until assigned.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteSonstigeObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Ertragsanteil { get; set; }
        public ErtragsanteilBemessungsgrundlagenResultData ErtragsanteilBemessungsgrundlagen { get; set; }
    }
}
