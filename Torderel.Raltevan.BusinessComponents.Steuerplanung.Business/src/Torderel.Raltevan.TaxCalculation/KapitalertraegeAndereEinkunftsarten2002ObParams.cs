/*
 * Holds two optional withheld-tax amounts on top of BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeAndereEinkunftsarten2002ObParams : BaseParams
    {
        public decimal? Kapitalertragsteuer { get; set; }
        public decimal? Solidaritaetszuschlag { get; set; }
    }
}
