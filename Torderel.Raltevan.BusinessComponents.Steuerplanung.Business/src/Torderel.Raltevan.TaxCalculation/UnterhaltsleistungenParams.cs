/*
 * Carries one optional self-determined maintenance amount on BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class UnterhaltsleistungenParams : BaseParams
    {
        public decimal? SelbstermittelteUnterhaltsleistungen { get; set; }
    }
}
