/*
 * Holds capital income without withholding on top of BaseParams. It combines direct gain and loss
 * amounts with five nested fund blocks of one shared type.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeOhneSteuerabzug2009ObParams : BaseParams
    {
        /// <summary>
        /// Aktienfonds, BesonderenImmobilienfonds, Immobilienfonds, Mischfonds and
        /// SonstigeInvestmentfonds all use KapitalertraegeInvestmentfondsOhneSteuerabzugParams. Any
        /// of them can be null when that fund kind is absent.
        /// </summary>
        public KapitalertraegeInvestmentfondsOhneSteuerabzugParams Aktienfonds { get; set; }
        public decimal? AnrechenbareAuslaendischeSteuer { get; set; }
        public KapitalertraegeInvestmentfondsOhneSteuerabzugParams BesonderenImmobilienfonds { get; set; }
        public decimal? GewinnAusAktienveraeusserung { get; set; }
        public KapitalertraegeInvestmentfondsOhneSteuerabzugParams Immobilienfonds { get; set; }
        public decimal? KapitalertragInlaendisch { get; set; }
        public KapitalertraegeInvestmentfondsOhneSteuerabzugParams Mischfonds { get; set; }
        public KapitalertraegeInvestmentfondsOhneSteuerabzugParams SonstigeInvestmentfonds { get; set; }
        public decimal? VerlustAusAktienveraeusserung { get; set; }
        public decimal? VerlustOhneAktienveraeusserung { get; set; }
    }
}
