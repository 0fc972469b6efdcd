/*
 * Holds the computed EntlastungsbetragFuerAlleinerziehende next to the shared StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class EntlastungsbetragAlleinerziehendeResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? EntlastungsbetragFuerAlleinerziehende { get; set; }
    }
}
