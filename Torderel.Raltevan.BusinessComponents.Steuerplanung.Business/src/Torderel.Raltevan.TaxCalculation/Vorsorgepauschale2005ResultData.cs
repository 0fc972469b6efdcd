/*
 * Same shape as the 2002 record: the run context (StandardParams, Veranlagungsform,
 * Berechnungsmodus) plus a nullable Vorsorgepauschale.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Vorsorgepauschale2005ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Vorsorgepauschale { get; set; }
    }
}
