/*
 * Extends BaseParams with a single optional amount called SonstigeBetraege.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SummeDerEinkuenfteParams : BaseParams
    {
        public decimal? SonstigeBetraege { get; set; }
    }
}
