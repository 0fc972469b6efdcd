/*
 * Holds the inputs of one private account on top of BaseParams. These cover income, withheld
 * taxes, and gains and losses, all decimal?.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegePrivatkonto2009ObParams : BaseParams
    {
        public decimal? AnrechenbareAuslaendischeSteuer { get; set; }
        public decimal? GewinnAusAktienveraeusserung { get; set; }
        /// <summary>
        /// The Investmentfonds Altanteil fields here cover only the Bestandsgeschuetzt case, split
        /// into Gewinn and Verlust.
        /// </summary>
        public decimal? InvestmentfondsAltanteilBestandsgeschuetztGewinn { get; set; }
        public decimal? InvestmentfondsAltanteilBestandsgeschuetztVerlust { get; set; }
        public decimal? Kapitalertrag { get; set; }
        public decimal? Kapitalertragsteuer { get; set; }
        public decimal? Kirchensteuer { get; set; }
        public decimal? Solidaritaetszuschlag { get; set; }
        public decimal? Veraeusserungsgewinn { get; set; }
        public decimal? VerlustAusAktienveraeusserung { get; set; }
        public decimal? VerlustOhneAktienveraeusserung { get; set; }
    }
}
