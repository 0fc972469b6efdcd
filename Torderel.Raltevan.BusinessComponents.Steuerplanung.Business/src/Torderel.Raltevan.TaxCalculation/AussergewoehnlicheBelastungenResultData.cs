/*
 * Holds the computed results of the step next to the shared StandardData, Veranlagungsform and
 * Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AussergewoehnlicheBelastungenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// All three result amounts are nullable and stay null until the calculation sets them.
        /// </summary>
        public decimal? AnsetzbareAussergewoehnlicheBelastung { get; set; }
        public decimal? SummeAufwendungenOhneZumutbareBelastung { get; set; }
        public decimal? ZumutbareBelastung { get; set; }
    }
}
