namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Bases of the income share (Ertragsanteil) of an annuity.
    /// </summary>
    public class ErtragsanteilBemessungsgrundlagenResultData
    {
        public decimal? ProzentfussErtragsanteil { get; set; }
        public decimal? ProzentfussOeffnungsklausel { get; set; }
    }
}
