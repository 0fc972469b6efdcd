/*
 * Splits Kirchensteuer figures between Steuerpflichtiger and Ehegatte: four nullable Anteil shares
 * plus one nested KirchensteuerBaseResultData per person, each null until assigned, so consumers
 * must check the nested blocks before reading their amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerGlaubensverschiedenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnteilKappungssatzEhegatte { get; set; }
        public decimal? AnteilKappungssatzSteuerpflichtiger { get; set; }
        public decimal? AnteilKirchensteuersatzEhegatte { get; set; }
        public decimal? AnteilKirchensteuersatzSteuerpflichtiger { get; set; }
        public KirchensteuerBaseResultData KirchensteuerGlaubensverschiedenEhegatte { get; set; }
        public KirchensteuerBaseResultData KirchensteuerGlaubensverschiedenSteuerpflichtiger { get; set; }
    }
}
