/*
 * Returns three nullable amounts, EinnahmenOhneVersorgungsbezuege, FahrtkostenAufwendungen and
 * SteuerpflichtigeArbeitgebererstattungen, beside StandardData, Veranlagungsform and Modus; each
 * may be null on its own.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitEinnahmenWerbungskostenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? EinnahmenOhneVersorgungsbezuege { get; set; }
        public decimal? FahrtkostenAufwendungen { get; set; }
        public decimal? SteuerpflichtigeArbeitgebererstattungen { get; set; }
    }
}
