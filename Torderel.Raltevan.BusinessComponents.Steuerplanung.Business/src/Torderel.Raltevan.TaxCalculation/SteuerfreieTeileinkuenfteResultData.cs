/*
 * IResultData result that nests two SteuerfreieTeileinkuenfteEinkunftsartResultData objects, one
 * for Gewerbebetrieb and one for independent work.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerfreieTeileinkuenfteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Both nested objects default to null, so callers need a null check before reading their
        /// amounts.
        /// </summary>
        public SteuerfreieTeileinkuenfteEinkunftsartResultData SteuerfreieTeileinkuenfteGewerbebetrieb { get; set; }
        public SteuerfreieTeileinkuenfteEinkunftsartResultData SteuerfreieTeileinkuenfteSelbstaendigeArbeit { get; set; }
    }
}
