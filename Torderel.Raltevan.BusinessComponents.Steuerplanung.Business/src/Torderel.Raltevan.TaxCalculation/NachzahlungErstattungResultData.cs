/*
 * Reports settlement figures for three levies, Einkommensteuer, Kirchensteuer and
 * Solidaritaetszuschlag, each broken into the same components (Lohnsteuern, Abgeltung and Tarif
 * Kapitalertragsteuern, VierteljaehrlicheVorauszahlungen) and outcomes (Nachzahlung, Erstattung,
 * Zahlungssaldo), plus the festzusetzende amounts, Gesamtsteuerbelastung and the Gesamt totals.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NachzahlungErstattungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// All amounts are nullable and independent; nothing here ties a Zahlungssaldo to its
        /// Nachzahlung and Erstattung, so any such relation must be kept by the code that fills
        /// them.
        /// </summary>
        public decimal? EinkommensteuerAbgeltungKapitalertragsteuern { get; set; }
        public decimal? EinkommensteuerErstattung { get; set; }
        public decimal? EinkommensteuerLohnsteuern { get; set; }
        public decimal? EinkommensteuerNachzahlung { get; set; }
        public decimal? EinkommensteuerTarifKapitalertragsteuern { get; set; }
        public decimal? EinkommensteuerVierteljaehrlicheVorauszahlungen { get; set; }
        public decimal? EinkommensteuerZahlungssaldo { get; set; }
        public decimal? FestzusetzendeEinkommensteuer { get; set; }
        public decimal? FestzusetzendeKirchensteuer { get; set; }
        public decimal? FestzusetzenderSolidaritaetszuschlag { get; set; }
        /// <summary>
        /// The Gesamt fields are separate properties, not computed from the three groups; with
        /// lifted arithmetic, summing three group values where one is null, such as 100m + null +
        /// 5m, gives null.
        /// </summary>
        public decimal? GesamtErstattung { get; set; }
        public decimal? GesamtNachzahlung { get; set; }
        public decimal? GesamtZahlungssaldo { get; set; }
        public decimal? Gesamtsteuerbelastung { get; set; }
        public decimal? KirchensteuerAbgeltungKapitalertragsteuern { get; set; }
        public decimal? KirchensteuerErstattung { get; set; }
        public decimal? KirchensteuerLohnsteuern { get; set; }
        public decimal? KirchensteuerNachzahlung { get; set; }
        public decimal? KirchensteuerTarifKapitalertragsteuern { get; set; }
        public decimal? KirchensteuerVierteljaehrlicheVorauszahlungen { get; set; }
        public decimal? KirchensteuerZahlungssaldo { get; set; }
        public decimal? SolidaritaetszuschlagAbgeltungKapitalertragsteuern { get; set; }
        public decimal? SolidaritaetszuschlagErstattung { get; set; }
        public decimal? SolidaritaetszuschlagLohnsteuern { get; set; }
        public decimal? SolidaritaetszuschlagNachzahlung { get; set; }
        public decimal? SolidaritaetszuschlagTarifKapitalertragsteuern { get; set; }
        public decimal? SolidaritaetszuschlagVierteljaehrlicheVorauszahlungen { get; set; }
        public decimal? SolidaritaetszuschlagZahlungssaldo { get; set; }
    }
}
