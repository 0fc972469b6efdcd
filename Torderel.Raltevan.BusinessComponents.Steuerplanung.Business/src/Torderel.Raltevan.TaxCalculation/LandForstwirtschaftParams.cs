/*
 * Holds two optional self-reported amounts; each stays null when not entered, distinct from zero.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LandForstwirtschaftParams : BaseParams
    {
        public decimal? EnthaltenePositiveEinkuenftePar2Abs4UmwStG { get; set; }
        public decimal? SelbstermittelterUnterschiedsbetragTarifglaettung { get; set; }
    }
}
