/*
 * Gewerbebetrieb reduction result implementing IResultData. It aggregates income sums, a factor
 * and a summed maximum, and nests a List of SteuerermaessigungGewerbebetriebObResultData entries
 * that each hold one Hoechstbetrag.
 */
using System.Collections.Generic;

namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerermaessigungGewerbebetriebResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Ermaessigungshoechstbetrag { get; set; }
        public decimal? GeminderteTariflicheEinkommensteuer { get; set; }
        /// <summary>
        /// Starts as null rather than as an empty list. Code that iterates it has to check for null
        /// first.
        /// </summary>
        public List<SteuerermaessigungGewerbebetriebObResultData> SteuerermaessigungGewerbebetriebObResults { get; set; }
        public decimal? SummeAllerPositivenEinkuenfte { get; set; }
        public decimal? SummeDerPositivenGewerblichenEinkuenfte { get; set; }
        /// <summary>
        /// Kept as its own field, so nothing here ensures that it equals the sum of the
        /// Hoechstbetrag values in the list above.
        /// </summary>
        public decimal? SummeHoechstbetraege { get; set; }
        public decimal? TarifwertFaktor { get; set; }
    }
}
