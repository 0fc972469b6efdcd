/*
 * IResultData result for one Paragraph17 disposal, holding a nullable allowance and a nullable
 * taxable gain.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VeraeusserungsgewinnParagraph17ObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Freibetrag { get; set; }
        public decimal? SteuerpflichtigerVeraeusserungsgewinn { get; set; }
    }
}
