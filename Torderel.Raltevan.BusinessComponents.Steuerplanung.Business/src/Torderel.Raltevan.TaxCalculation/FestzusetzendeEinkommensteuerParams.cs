/*
 * Holds four optional tax-reduction and add-on inputs on top of BaseParams, each null when not
 * supplied.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class FestzusetzendeEinkommensteuerParams : BaseParams
    {
        public decimal? AnrechenbareAuslaendischeSteuern34cAbs1u6 { get; set; }
        public decimal? Nachsteuer { get; set; }
        public decimal? SonstigeSteuerermaessigung { get; set; }
        public decimal? Steuerermaessigung34f { get; set; }
    }
}
