/*
 * Result record with the run context and two nullable amounts: UebersteigenderBetrag and
 * ZusaetzlicherHoechstbetrag.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ZusaetzlicheFreiwilligePflegeVersicherungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? UebersteigenderBetrag { get; set; }
        public decimal? ZusaetzlicherHoechstbetrag { get; set; }
    }
}
