namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Income share or taxable share of the running annuity payments.
    /// </summary>
    public class LaufendeZahlungAnteilResultData
    {
        public decimal? AnpassungsbetragBesteuerungsanteil { get; set; }
        public decimal? Bemessungsgrundlage { get; set; }
        public decimal? SteuerpflichtigeEinnahmen { get; set; }
    }
}
