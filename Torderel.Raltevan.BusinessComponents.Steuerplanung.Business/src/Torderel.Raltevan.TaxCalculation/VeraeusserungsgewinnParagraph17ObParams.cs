/*
 * A nullable participation percentage and a nullable gain for one Paragraph17 entry.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VeraeusserungsgewinnParagraph17ObParams : BaseParams
    {
        public decimal? ProzentualeBeteiligungAnKapitalgesellschaft { get; set; }
        public decimal? Veraeusserungsgewinn { get; set; }
    }
}
