/*
 * Holds computed results next to the shared StandardData, Veranlagungsform and Modus, with its
 * tariff values in a nested result object.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class BasisversorgungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Nested result that itself implements IResultData, so it carries its own StandardData,
        /// Veranlagungsform and Modus.
        /// </summary>
        public BasisversorgungTarifwerteResultData BasisversorgungTarifwerte { get; set; }
        public decimal? BemessungsgrundlageFiktiverGesamtbeitrag { get; set; }
        public decimal? FiktiverGesamtbeitrag { get; set; }
    }
}
