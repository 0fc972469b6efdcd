/*
 * Returns Einkuenfte and EinkuenfteErmaessigt with four AngesetzteWerbungskosten amounts split
 * along two axes, OhneVersorgungsbezuege versus Versorgungsbezuege and plain versus Ermaessigt,
 * one field per combination; all are nullable.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AngesetzteWerbungskostenOhneVersorgungsbezuege { get; set; }
        public decimal? AngesetzteWerbungskostenOhneVersorgungsbezuegeErmaessigt { get; set; }
        public decimal? AngesetzteWerbungskostenVersorgungsbezuege { get; set; }
        public decimal? AngesetzteWerbungskostenVersorgungsbezuegeErmaessigt { get; set; }
        public decimal? Einkuenfte { get; set; }
        public decimal? EinkuenfteErmaessigt { get; set; }
    }
}
