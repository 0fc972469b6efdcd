/*
 * Holds computed Abs1 and Abs3 sale gains for one income kind, next to the shared StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Veraeusserungsgewinne34Abs1 { get; set; }
        public decimal? Veraeusserungsgewinne34Abs3 { get; set; }
    }
}
