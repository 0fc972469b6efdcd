/*
 * Holds two optional gain amounts on top of BaseParams, split into NachParagraph34Abs1 and
 * NachParagraph34Abs3.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AusserordentlicheEinkuenfteParams : BaseParams
    {
        public decimal? NachParagraph34Abs1ZuBesteuerndeGewinne { get; set; }
        public decimal? NachParagraph34Abs3ZuBesteuerndeGewinne { get; set; }
    }
}
