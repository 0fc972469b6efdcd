/*
 * IResultData result listing four nullable tax increase amounts after the common StandardData,
 * Veranlagungsform and Modus header. A null component stays distinct from zero.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuererhoehungenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Kindergelder { get; set; }
        public decimal? RiesterZulagen { get; set; }
        public decimal? Steuern32dAbs1 { get; set; }
        public decimal? Tarifglaettung32c { get; set; }
    }
}
