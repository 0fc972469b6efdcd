/*
 * Holds the summed Altersvorsorgeaufwendungen next to the shared StandardData, Veranlagungsform
 * and Modus. The sum is null when it is not set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AltersvorsorgeaufwendungenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? SummeAltersvorsorgeaufwendungen { get; set; }
    }
}
