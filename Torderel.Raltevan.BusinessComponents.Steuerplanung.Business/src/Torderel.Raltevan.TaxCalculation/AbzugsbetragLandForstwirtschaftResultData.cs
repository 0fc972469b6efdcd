/*
 * Holds the result of the deduction step: the shared StandardData, Veranlagungsform and Modus,
 * plus the computed Abzugsbetrag, which may be null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AbzugsbetragLandForstwirtschaftResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Abzugsbetrag { get; set; }
    }
}
