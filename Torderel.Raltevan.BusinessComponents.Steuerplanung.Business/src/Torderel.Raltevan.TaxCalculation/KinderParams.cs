/*
 * Holds a nullable child count and two nullable self-determined amounts for one calculation.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KinderParams : BaseParams
    {
        public int? AnzahlKinder { get; set; }
        public decimal? SchulgeldSelbstErmittelt { get; set; }
        public decimal? SonderbedarfBerufsausbildungFreibetragSelbstErmittelt { get; set; }
    }
}
