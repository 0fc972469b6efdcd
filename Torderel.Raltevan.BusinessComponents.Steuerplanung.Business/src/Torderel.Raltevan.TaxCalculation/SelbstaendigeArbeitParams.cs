/*
 * Holds one optional amount, EnthaltenePositiveEinkuenftePar2Abs4UmwStG, null when not entered.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SelbstaendigeArbeitParams : BaseParams
    {
        public decimal? EnthaltenePositiveEinkuenftePar2Abs4UmwStG { get; set; }
    }
}
