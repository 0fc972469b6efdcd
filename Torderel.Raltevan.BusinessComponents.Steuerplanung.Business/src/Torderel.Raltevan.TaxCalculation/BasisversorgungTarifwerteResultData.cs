/*
 * Holds tariff values used for Basisversorgung, nested inside BasisversorgungResultData, with the
 * shared StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class BasisversorgungTarifwerteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// A maximum amount, a percentage and a rate are kept as separate decimal? values.
        /// </summary>
        public decimal? TarifHoechstbetrag10Abs3Basisversorgung { get; set; }
        public decimal? TarifProzentwert10Abs3Basisversorgung { get; set; }
        public decimal? TarifSatzRentenVersicherung { get; set; }
    }
}
