namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Tariff values the income tax of one year is computed with.
    /// </summary>
    public class IndividuelleTarifwerteParams : BaseParams
    {
        public decimal? Grundfreibetrag { get; set; }

        public decimal? Eingangssteuersatz { get; set; }

        public decimal? Spitzensteuersatz { get; set; }
    }
}
