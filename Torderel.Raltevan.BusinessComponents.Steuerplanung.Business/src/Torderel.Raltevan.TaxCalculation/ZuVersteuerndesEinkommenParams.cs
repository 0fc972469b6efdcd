/*
 * Extends BaseParams with one nullable SonstigerFreibetrag amount.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ZuVersteuerndesEinkommenParams : BaseParams
    {
        public decimal? SonstigerFreibetrag { get; set; }
    }
}
