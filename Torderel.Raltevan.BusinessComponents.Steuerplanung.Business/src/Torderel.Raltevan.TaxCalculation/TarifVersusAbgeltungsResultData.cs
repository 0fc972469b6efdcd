/*
 * Comparison result implementing IResultData that sets tariff figures against Abgeltung figures.
 * For income tax, total taxes and payment balance it keeps an Abgeltung value, a Tarif value and,
 * where present, a Differenz value. It also nests two Kapitalvermoegen2009ResultData objects and
 * per-person church tax and Solz amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class TarifVersusAbgeltungsResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? FestzusetzendeEinkommensteuerAbgeltung { get; set; }
        /// <summary>
        /// The Differenz fields are plain stored values. Changing
        /// FestzusetzendeEinkommensteuerTarif or FestzusetzendeEinkommensteuerAbgeltung does not
        /// update them.
        /// </summary>
        public decimal? FestzusetzendeEinkommensteuerDifferenz { get; set; }
        public decimal? FestzusetzendeEinkommensteuerTarif { get; set; }
        public decimal? FestzusetzendeSteuernAbgeltung { get; set; }
        public decimal? FestzusetzendeSteuernOhne32dAbgeltung { get; set; }
        public decimal? FestzusetzendeSteuernTarif { get; set; }
        public decimal? GesamtZahlungssaldoAbgeltung { get; set; }
        public decimal? GesamtZahlungssaldoDifferenz { get; set; }
        public decimal? GesamtZahlungssaldoTarif { get; set; }
        /// <summary>
        /// These two nested results, one of them for the Ehegatte, are null until assigned.
        /// </summary>
        public Kapitalvermoegen2009ResultData Kapitalvermoegen2009ResultDataAbgeltung { get; set; }
        public Kapitalvermoegen2009ResultData Kapitalvermoegen2009ResultDataAbgeltungEhegatte { get; set; }
        /// <summary>
        /// Church tax and Solz are split into Ehegatte and Steuerpflichtiger fields, each nullable
        /// on its own.
        /// </summary>
        public decimal? Kirchensteuer32dEhegatte { get; set; }
        public decimal? Kirchensteuer32dSteuerpflichtiger { get; set; }
        public decimal? Solz32dAbs1Ehegatte { get; set; }
        public decimal? Solz32dAbs1Steuerpflichtiger { get; set; }
        public decimal? SteuernNach32dAbs1Abgeltung { get; set; }
    }
}
