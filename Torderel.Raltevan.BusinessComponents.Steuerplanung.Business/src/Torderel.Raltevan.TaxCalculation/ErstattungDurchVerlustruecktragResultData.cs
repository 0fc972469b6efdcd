/*
 * Holds refund amounts next to the shared StandardData, Veranlagungsform and Modus, plus a nested
 * NachzahlungErstattungResultData.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ErstattungDurchVerlustruecktragResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? EinkommensteuerErstattung { get; set; }
        public decimal? GesamtErstattung { get; set; }
        public decimal? KirchensteuerErstattung { get; set; }
        /// <summary>
        /// Only this member is a nested result object. The refund amounts around it are plain
        /// decimal? values.
        /// </summary>
        public NachzahlungErstattungResultData NachzahlungErstattungVorVerlustruecktragResultData { get; set; }
        public decimal? SolidaritaetszuschlagErstattung { get; set; }
    }
}
