/*
 * Result record holding the run context and a nullable TarifVorwegabzugHoechstbetrag;
 * VorwegabzugResultData carries it as Tarifwerte.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorwegabzugTarifwerteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? TarifVorwegabzugHoechstbetrag { get; set; }
    }
}
