/*
 * Abs4a variant of the provident-expense result, holding an increase base, the increase amount,
 * the reduced maximum and a total.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Vorsorgeaufwendungen10Abs3Abs4aResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? BemessungsgrundlageErhoehungsbetrag { get; set; }
        public decimal? Erhoehungsbetrag { get; set; }
        public decimal? Hoechstbetrag10Abs3BasisversorgungGekuerzt { get; set; }
        public decimal? Vorsorgeaufwendungen { get; set; }
    }
}
