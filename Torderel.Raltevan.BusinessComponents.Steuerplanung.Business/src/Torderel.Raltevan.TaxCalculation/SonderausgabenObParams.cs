/*
 * Parameter bag based on BaseParams with six nullable decimal inputs for one Sonderausgaben entry.
 * Each starts as null, so an amount that was never given can be told apart from zero.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SonderausgabenObParams : BaseParams
    {
        public decimal? Berufsausbildung { get; set; }
        public decimal? DauerndeLasten { get; set; }
        public decimal? RentenSelbstErmittelt { get; set; }
        public decimal? SelbstermittelteGezahlteKirchensteuer { get; set; }
        public decimal? WeitereKirchensteuerzahlung { get; set; }
        public decimal? WeitereSonderausgaben { get; set; }
    }
}
