/*
 * Takes optional amounts for one calculation plus one flag;
 * AufteilungVersorgungsfreibetragNachAuffassungFinanzverwaltung is a plain bool, so it is false
 * unless set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitParams : BaseParams
    {
        public decimal? AndereLohnersatzleistung { get; set; }
        public decimal? Aufstockungsbetrag { get; set; }
        public bool AufteilungVersorgungsfreibetragNachAuffassungFinanzverwaltung { get; set; }
        public decimal? KurzarbeiterSchlechtwetterGeld { get; set; }
        public decimal? SteuerfreierLohnNachDba { get; set; }
        /// <summary>
        /// The four Werbungskosten fields are independent nullable values; a total built with + is
        /// null as soon as any one of them is null.
        /// </summary>
        public decimal? WerbungskostenArbeitslohnOhneSteuerabzug { get; set; }
        public decimal? WerbungskostenAusserordentlicheEinnahmen { get; set; }
        public decimal? WerbungskostenAusserordentlicheVersorgungsbezuege { get; set; }
        public decimal? WerbungskostenLaufendeVersorgungsbezuege { get; set; }
        public decimal? ZuschussMutterschaftsgeld { get; set; }
    }
}
