/*
 * Holds the inputs of one business item on top of BaseParams. Every amount is decimal? and may be
 * null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class GewerbebetriebObParams : BaseParams
    {
        public decimal? EnthaltenerSonstigerGewinn34Abs2 { get; set; }
        public decimal? Gewerbesteuer { get; set; }
        public decimal? Gewinn { get; set; }
        public decimal? HoechstbetraegePar35AusBeteiligungen { get; set; }
        /// <summary>
        /// Messbetrag and Gewerbesteuer are kept as separate inputs.
        /// </summary>
        public decimal? Messbetrag { get; set; }
        public decimal? SteuerfreieTeileinkuenfte { get; set; }
    }
}
