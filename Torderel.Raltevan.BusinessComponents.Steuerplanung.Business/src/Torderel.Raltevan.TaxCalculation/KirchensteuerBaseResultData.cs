/*
 * Holds two Bemessungsgrundlage and Kirchensteuer pairs, one for the Kappungssatz and one for the
 * Kirchensteuersatz; KirchensteuerResultData and the per-spouse Kirchensteuer result types nest it
 * as a reusable block.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerBaseResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? BemessungsgrundlageKappungssatz { get; set; }
        public decimal? BemessungsgrundlageKirchensteuersatz { get; set; }
        public decimal? KirchensteuerKappungssatz { get; set; }
        public decimal? KirchensteuerKirchensteuersatz { get; set; }
    }
}
