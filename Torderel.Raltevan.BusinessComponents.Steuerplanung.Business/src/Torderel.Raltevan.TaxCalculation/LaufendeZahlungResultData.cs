namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// The running payments of an annuity and how they are taxed.
    /// </summary>
    public class LaufendeZahlungResultData
    {
        public LaufendeZahlungAnteilResultData Besteuerungsanteil { get; set; }
        public LaufendeZahlungAnteilResultData Ertragsanteil { get; set; }
        public decimal? SteuerfreierTeilDerRenteneinnahmen { get; set; }
        public decimal? SteuerpflichtigerTeilDerRenteneinnahmen { get; set; }
    }
}
