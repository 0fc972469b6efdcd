/*
 * Holds one optional amount, EnthaltenePositiveEinkuenftePar2Abs4UmwStG, on top of BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class GewerbebetriebParams : BaseParams
    {
        public decimal? EnthaltenePositiveEinkuenftePar2Abs4UmwStG { get; set; }
    }
}
