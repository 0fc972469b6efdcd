/*
 * Follows the glaubensverschieden split but keeps only Kirchensteuersatz shares, with no
 * Kappungssatz shares; each person again gets a nested KirchensteuerBaseResultData that stays null
 * until set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerKonfessionsverschiedenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnteilKirchensteuersatzEhegatte { get; set; }
        public decimal? AnteilKirchensteuersatzSteuerpflichtiger { get; set; }
        public KirchensteuerBaseResultData KirchensteuerKonfessionsverschiedenEhegatte { get; set; }
        public KirchensteuerBaseResultData KirchensteuerKonfessionsverschiedenSteuerpflichtiger { get; set; }
    }
}
