/*
 * Holds the computed AnsetzbareKapitalLebensVersicherung next to the shared StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalLebensVersicherungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnsetzbareKapitalLebensVersicherung { get; set; }
    }
}
