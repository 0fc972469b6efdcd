/*
 * Holds one optional child count per month on top of BaseParams, as twelve decimal? fields.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class EntlastungsbetragAlleinerziehendeParams : BaseParams
    {
        /// <summary>
        /// The months are declared in alphabetical rather than calendar order. Code that walks them
        /// by month must pick each one by name, not by position.
        /// </summary>
        public decimal? AnzahlKinderApril { get; set; }
        public decimal? AnzahlKinderAugust { get; set; }
        public decimal? AnzahlKinderDezember { get; set; }
        public decimal? AnzahlKinderFebruar { get; set; }
        public decimal? AnzahlKinderJanuar { get; set; }
        public decimal? AnzahlKinderJuli { get; set; }
        public decimal? AnzahlKinderJuni { get; set; }
        public decimal? AnzahlKinderMaerz { get; set; }
        public decimal? AnzahlKinderMai { get; set; }
        public decimal? AnzahlKinderNovember { get; set; }
        public decimal? AnzahlKinderOktober { get; set; }
        public decimal? AnzahlKinderSeptember { get; set; }
    }
}
