/*
 * Holds the figures around Solz: ZuVersteuerndesEinkommen, Kinderfreibetraege,
 * Bemessungsgrundlage, TariflicheEinkommensteuer and TariflicherSteuersatz,
 * SteuerermaessigungGewerbebetrieb and SolzBemessungsgrundlage, all nullable.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SolidaritaetszuschlagResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Bemessungsgrundlage { get; set; }
        public decimal? Kinderfreibetraege { get; set; }
        public decimal? Solz { get; set; }
        /// <summary>
        /// Solz32dAbs1 has Steuerpflichtiger and Ehegatte counterparts stored separately; the class
        /// keeps no relation between the total and its parts.
        /// </summary>
        public decimal? Solz32dAbs1 { get; set; }
        public decimal? Solz32dAbs1Ehegatte { get; set; }
        public decimal? Solz32dAbs1Steuerpflichtiger { get; set; }
        public decimal? SolzBemessungsgrundlage { get; set; }
        public decimal? SteuerermaessigungGewerbebetrieb { get; set; }
        public decimal? TariflicheEinkommensteuer { get; set; }
        public decimal? TariflicherSteuersatz { get; set; }
        public decimal? ZuVersteuerndesEinkommen { get; set; }
    }
}
