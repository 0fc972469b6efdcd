/*
 * Holds an optional Gewinn and optional SteuerfreieTeileinkuenfte, both nullable decimals.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LandForstwirtschaftObParams : BaseParams
    {
        public decimal? Gewinn { get; set; }
        public decimal? SteuerfreieTeileinkuenfte { get; set; }
    }
}
