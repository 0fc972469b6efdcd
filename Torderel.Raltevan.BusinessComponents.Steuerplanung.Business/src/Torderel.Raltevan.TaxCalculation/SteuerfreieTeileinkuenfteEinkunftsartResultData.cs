/*
 * Per-income-type result holding tax-free current income and tax-free disposal gains, each
 * nullable. SteuerfreieTeileinkuenfteResultData reuses it twice.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerfreieTeileinkuenfteEinkunftsartResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? SteuerfreieLaufendeEinkuenfte { get; set; }
        public decimal? SteuerfreieVeraeusserungsgewinne { get; set; }
    }
}
