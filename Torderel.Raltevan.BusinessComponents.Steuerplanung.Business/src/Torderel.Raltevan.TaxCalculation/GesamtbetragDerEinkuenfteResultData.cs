/*
 * Holds two computed totals, Gesamtbetrag and GesamtbetragPar2Abs5b, next to the shared
 * StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class GesamtbetragDerEinkuenfteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Gesamtbetrag { get; set; }
        public decimal? GesamtbetragPar2Abs5b { get; set; }
    }
}
