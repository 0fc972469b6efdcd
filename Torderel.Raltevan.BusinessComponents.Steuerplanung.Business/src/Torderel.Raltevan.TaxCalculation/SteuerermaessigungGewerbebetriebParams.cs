/*
 * Two self-determined income sums given as nullable decimals; either one may be null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerermaessigungGewerbebetriebParams : BaseParams
    {
        public decimal? SelbstermittelteSummeAllerPositivenEinkuenfte { get; set; }
        public decimal? SelbstermittelteSummeDerPositivenGewerblichenEinkuenfte { get; set; }
    }
}
