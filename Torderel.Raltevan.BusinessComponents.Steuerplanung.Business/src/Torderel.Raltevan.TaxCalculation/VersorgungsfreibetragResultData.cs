/*
 * IResultData result with the standard header and one nullable VersorgungsbezuegeAnlageN amount.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VersorgungsfreibetragResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? VersorgungsbezuegeAnlageN { get; set; }
    }
}
