/*
 * Returns one nullable VerwendeterFaktor with StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LohnsteuerObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? VerwendeterFaktor { get; set; }
    }
}
