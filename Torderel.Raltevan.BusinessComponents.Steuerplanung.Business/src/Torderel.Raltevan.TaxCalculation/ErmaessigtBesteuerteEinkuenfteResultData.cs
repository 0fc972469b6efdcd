/*
 * Combines three ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData objects, one per income
 * kind, next to the shared StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ErmaessigtBesteuerteEinkuenfteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Each income kind is a full nested result with its own Abs1 and Abs3 values, not just a
        /// single amount.
        /// </summary>
        public ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ErmaessigtBesteuerteEinkuenfteGewerbebetrieb { get; set; }
        public ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ErmaessigtBesteuerteEinkuenfteLandForstwirtschaft { get; set; }
        public ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData ErmaessigtBesteuerteEinkuenfteSelbstaendigeArbeit { get; set; }
    }
}
