/*
 * IResultData result with a single nullable VerbleibenderVerlust after the shared header.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VerlustabzugResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? VerbleibenderVerlust { get; set; }
    }
}
