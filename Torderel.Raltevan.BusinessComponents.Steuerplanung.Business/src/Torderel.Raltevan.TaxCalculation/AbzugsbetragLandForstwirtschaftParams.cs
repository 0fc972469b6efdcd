/*
 * Holds one optional self-determined deduction amount on top of BaseParams. Null means none was
 * supplied.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AbzugsbetragLandForstwirtschaftParams : BaseParams
    {
        public decimal? SelbstermittelterAbzugsbetragLandForstwirtschaft { get; set; }
    }
}
