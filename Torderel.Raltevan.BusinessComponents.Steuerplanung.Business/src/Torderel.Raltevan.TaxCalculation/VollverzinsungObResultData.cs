/*
 * Interest result for one entry, holding the base, number of full months, monthly rate and Zinsen,
 * all nullable. No code here ties these fields to one another.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VollverzinsungObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Bemessungsgrundlage { get; set; }
        public decimal? VolleMonateVonBeginnBisEndeZinslauf { get; set; }
        public decimal? Zinsen { get; set; }
        public decimal? ZinssatzProMonat { get; set; }
    }
}
