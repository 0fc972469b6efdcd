/*
 * Wraps a one-off payment result: a nested Besteuerungsanteil block, a nested Ertragsanteil block
 * and a nullable amount; LeibrenteBasisversorgungObResultData uses this type twice.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteBasisversorgungEinmalzahlungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public BesteuerungsanteilEinmalzahlungResultData Besteuerungsanteil { get; set; }
        public ErtragsanteilEinmalzahlungResultData Ertragsanteil { get; set; }
        public decimal? SteuerfreierTeilDerRenteneinnahmen { get; set; }
    }
}
