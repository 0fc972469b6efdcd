/*
 * Standard header plus one nullable VerrechneterPauschbetrag amount.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VerlustruecktragResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? VerrechneterPauschbetrag { get; set; }
    }
}
