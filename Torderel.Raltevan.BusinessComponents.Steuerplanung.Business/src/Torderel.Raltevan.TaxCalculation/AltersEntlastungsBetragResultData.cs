/*
 * Holds one computed result next to the shared StandardData, Veranlagungsform and Modus.
 * Altersentlastungsbetrag stays null when it is not set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AltersEntlastungsBetragResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Altersentlastungsbetrag { get; set; }
    }
}
