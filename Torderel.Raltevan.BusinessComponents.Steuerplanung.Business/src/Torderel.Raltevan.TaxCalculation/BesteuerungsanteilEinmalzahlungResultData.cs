/*
 * Holds a computed Bemessungsgrundlage and SteuerpflichtigeEinnahmen next to the shared
 * StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class BesteuerungsanteilEinmalzahlungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Bemessungsgrundlage { get; set; }
        public decimal? SteuerpflichtigeEinnahmen { get; set; }
    }
}
