/*
 * Holds six nullable donation amounts on BaseParams; every property is a plain auto-property with
 * no range or sign check.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Spenden2008ObParams : BaseParams
    {
        public decimal? Lohn { get; set; }
        public decimal? Partei { get; set; }
        public decimal? SteuerbeguenstigterZweck { get; set; }
        public decimal? Umsatz { get; set; }
        public decimal? Vermoegensstock { get; set; }
        public decimal? Waehlervereinigung { get; set; }
    }
}
