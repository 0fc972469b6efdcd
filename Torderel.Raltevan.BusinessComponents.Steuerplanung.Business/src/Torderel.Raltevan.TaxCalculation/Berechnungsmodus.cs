namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// The mode a result was computed in; for capital income whether the flat-rate tax or the
    /// tariff applied.
    /// </summary>
    public class Berechnungsmodus
    {
        public BerechnungszweckAbgeltungsteuer Abgeltungsteuer { get; set; }
    }
}
