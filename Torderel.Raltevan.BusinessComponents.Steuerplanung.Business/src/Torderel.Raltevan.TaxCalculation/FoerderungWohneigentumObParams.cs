/*
 * Holds one optional self-determined amount on top of BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class FoerderungWohneigentumObParams : BaseParams
    {
        public decimal? SelbstermittelteFoerderung { get; set; }
    }
}
