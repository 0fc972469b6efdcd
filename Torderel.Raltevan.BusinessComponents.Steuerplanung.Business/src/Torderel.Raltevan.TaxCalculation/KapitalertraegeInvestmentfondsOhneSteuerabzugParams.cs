/*
 * Holds the inputs of one fund category on top of BaseParams.
 * KapitalertraegeOhneSteuerabzug2009ObParams reuses it for each of its five fund kinds.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeInvestmentfondsOhneSteuerabzugParams : BaseParams
    {
        public decimal? Ausschuettung { get; set; }
        /// <summary>
        /// The Altanteil amounts are split four ways, by Bestandsgeschuetzt or not and by Gewinn or
        /// Verlust. They are kept apart from the plain Gewinn and Verlust fields.
        /// </summary>
        public decimal? AltanteilBestandsgeschuetztGewinn { get; set; }
        public decimal? AltanteilBestandsgeschuetztVerlust { get; set; }
        public decimal? AltanteilNichtBestandsgeschuetztGewinn { get; set; }
        public decimal? AltanteilNichtBestandsgeschuetztVerlust { get; set; }
        public decimal? Gewinn { get; set; }
        public decimal? Verlust { get; set; }
    }
}
