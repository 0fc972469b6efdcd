namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// One step of a loss offsetting (current loss, carry-forward or carry-back) with the lump sums set off in it.
    /// </summary>
    public class VerlustverrechnungPostenResultData
    {
        public decimal? VerrechneterEigenerPauschbetrag { get; set; }
        public decimal? VerrechneterPauschbetrag { get; set; }
        public decimal? VerrechneterPauschbetragDesEhepartners { get; set; }
    }
}
