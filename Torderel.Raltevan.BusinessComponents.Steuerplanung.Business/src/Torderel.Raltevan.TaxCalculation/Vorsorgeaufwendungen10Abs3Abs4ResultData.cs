/*
 * Provident-expense result implementing IResultData. It stores the base, the basic-provision
 * maximum in a proportional and a reduced form, the tariff maximum for other expenses, the
 * recognised retirement and other amounts, and the total Vorsorgeaufwendungen. All are nullable,
 * and the class does not derive any of them from the others.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Vorsorgeaufwendungen10Abs3Abs4ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnzusetzendeAltersvorsorgeaufwendungen { get; set; }
        public decimal? AnzusetzendeSonstigeVorsorgeaufwendungen { get; set; }
        public decimal? BemessungsgrundlageAltersvorsorgeaufwendungen { get; set; }
        public decimal? Hoechstbetrag10Abs3BasisversorgungAnteilig { get; set; }
        public decimal? Hoechstbetrag10Abs3BasisversorgungGekuerzt { get; set; }
        public decimal? TarifHoechstbetrag10Abs4SonstigeVorsorgeaufwendungen { get; set; }
        public decimal? Vorsorgeaufwendungen { get; set; }
    }
}
