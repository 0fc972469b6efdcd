/*
 * Holds capital income results for the tariff next to the shared StandardData, Veranlagungsform
 * and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeTarif2009ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Every amount is a separate nullable result. UnternehmerischeBeteiligungen is reported
        /// twice, split into Steuerfrei and Steuerpflichtig.
        /// </summary>
        public decimal? AuslaendischeFamilienstiftung { get; set; }
        public decimal? Hinzurechnungsbetraege { get; set; }
        public decimal? LebensversicherungenPar20Abs1Nr6S2Steuerfrei { get; set; }
        public decimal? SonstigeKapitalforderungen { get; set; }
        public decimal? SteuerfreieTeileinkuenfte { get; set; }
        public decimal? UnternehmerischeBeteiligungenSteuerfrei { get; set; }
        public decimal? UnternehmerischeBeteiligungenSteuerpflichtig { get; set; }
        public decimal? WerbungskostenSonstigeKapitalforderungen { get; set; }
    }
}
