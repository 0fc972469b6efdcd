/*
 * Holds per-fund-kind amounts after Teilfreistellung next to the shared StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeOhneSteuerabzug2009ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Each fund kind has its own Ausschuettungen result, while the gains after
        /// Teilfreistellung are one combined Investmentfonds value.
        /// AltanteileNichtBestandsgeschuetztGewinn is a separate amount.
        /// </summary>
        public decimal? AktienfondsAusschuettungenNachTeilfreistellung { get; set; }
        public decimal? AltanteileNichtBestandsgeschuetztGewinn { get; set; }
        public decimal? BesondereImmobilienfondsAusschuettungenNachTeilfreistellung { get; set; }
        public decimal? ImmobilienfondsAusschuettungenNachTeilfreistellung { get; set; }
        public decimal? InvestmentfondsAusschuettungenNachTeilfreistellung { get; set; }
        public decimal? InvestmentfondsGewinneNachTeilfreistellung { get; set; }
        public decimal? MischfondsAusschuettungenNachTeilfreistellung { get; set; }
        public decimal? SonstigeInvestmentfondsAusschuettungenNachTeilfreistellung { get; set; }
    }
}
