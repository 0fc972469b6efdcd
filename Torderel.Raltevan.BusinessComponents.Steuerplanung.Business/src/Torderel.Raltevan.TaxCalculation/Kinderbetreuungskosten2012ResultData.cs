/*
 * Returns a single nullable Kinderbetreuungskosten amount together with StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kinderbetreuungskosten2012ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Kinderbetreuungskosten { get; set; }
    }
}
