/*
 * Holds an Einkunftsart number and self-determined costs, both decimal?, on top of BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ArbeitszimmerParams : BaseParams
    {
        public decimal? Einkunftsart { get; set; }
        public decimal? SelbstermittelteKosten { get; set; }
    }
}
