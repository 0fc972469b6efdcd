/*
 * Per-object rental result holding Ueberschuss and AnteiligerUeberschuss as separate nullable
 * values.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VermietungVerpachtungObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnteiligerUeberschuss { get; set; }
        public decimal? Ueberschuss { get; set; }
    }
}
