/*
 * Entry of the Gewerbebetrieb reduction list in SteuerermaessigungGewerbebetriebResultData. It
 * holds a maximum amount and a product of a measure amount with a factor.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerermaessigungGewerbebetriebObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Hoechstbetrag { get; set; }
        public decimal? MessbetragMitTarifwertFaktorMultipliziert { get; set; }
    }
}
