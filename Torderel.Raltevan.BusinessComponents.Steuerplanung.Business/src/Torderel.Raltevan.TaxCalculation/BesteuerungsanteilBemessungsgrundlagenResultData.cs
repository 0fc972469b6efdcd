namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Bases of the taxable share (Besteuerungsanteil) of an annuity.
    /// </summary>
    public class BesteuerungsanteilBemessungsgrundlagenResultData
    {
        public decimal? ProzentfussBesteuerungsanteil { get; set; }
    }
}
