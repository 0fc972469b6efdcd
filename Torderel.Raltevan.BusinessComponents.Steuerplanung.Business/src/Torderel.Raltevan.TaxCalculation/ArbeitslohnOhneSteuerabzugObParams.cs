/*
 * Holds a single optional wage amount on top of BaseParams. Null means no amount was given.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ArbeitslohnOhneSteuerabzugObParams : BaseParams
    {
        public decimal? Arbeitslohn { get; set; }
    }
}
