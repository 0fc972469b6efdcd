/*
 * Takes optional Gewinn, SteuerfreieTeileinkuenfte and EnthaltenerSonstigerGewinn34Abs2 amounts,
 * all nullable decimals.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SelbstaendigeArbeitObParams : BaseParams
    {
        public decimal? EnthaltenerSonstigerGewinn34Abs2 { get; set; }
        public decimal? Gewinn { get; set; }
        public decimal? SteuerfreieTeileinkuenfte { get; set; }
    }
}
