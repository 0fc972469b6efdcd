/*
 * Carries the inputs of one item for the tax calculation on top of BaseParams. All fields are
 * nullable, so an absent input stays null instead of 0.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AbgeordnetenbezugObParams : BaseParams
    {
        public decimal? Bemessungsgrundlage { get; set; }
        public decimal? ErsterMonatMitVersorgungsbezug { get; set; }
        public decimal? LaufendeEinnahmeInklusiveVersorgungsbezug { get; set; }
        /// <summary>
        /// LetzterMonatMitVersorgungsbezug and Versorgungsbeginn are int?. The remaining fields are
        /// decimal?.
        /// </summary>
        public int? LetzterMonatMitVersorgungsbezug { get; set; }
        public int? Versorgungsbeginn { get; set; }
        public decimal? Versorgungsbezug { get; set; }
        public decimal? VersorgungsbezugErsterMonat { get; set; }
    }
}
