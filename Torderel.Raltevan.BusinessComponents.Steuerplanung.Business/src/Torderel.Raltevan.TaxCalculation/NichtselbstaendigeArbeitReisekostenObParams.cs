/*
 * Holds optional DienstReisekosten and Verpflegungsmehraufwand amounts, both nullable.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitReisekostenObParams : BaseParams
    {
        public decimal? DienstReisekosten { get; set; }
        public decimal? Verpflegungsmehraufwand { get; set; }
    }
}
