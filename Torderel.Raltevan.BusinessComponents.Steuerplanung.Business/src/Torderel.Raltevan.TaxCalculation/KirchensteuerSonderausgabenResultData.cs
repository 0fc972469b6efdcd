/*
 * Lists Kirchensteuer components next to AnsetzbareKirchensteuer: Lohnsteuer amounts per person,
 * Abgeltung and Tarif Kapitalertragsteuer amounts in total and per person, quarterly
 * Vorauszahlungen, and prior-year Erstattung and Nachzahlung figures.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerSonderausgabenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnsetzbareKirchensteuer { get; set; }
        public decimal? ImVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen { get; set; }
        /// <summary>
        /// Each Kapitalertragsteuer group has a total plus Steuerpflichtiger and Ehegatte values;
        /// the class does not keep the total equal to the sum of the parts, and with lifted
        /// addition one null part makes a summed total null.
        /// </summary>
        public decimal? KirchensteuerAbgeltungKapitalertragsteuer { get; set; }
        public decimal? KirchensteuerAbgeltungKapitalertragsteuerEhegatte { get; set; }
        public decimal? KirchensteuerAbgeltungKapitalertragsteuerSteuerpflichtiger { get; set; }
        public decimal? KirchensteuerErstattungVorjahr { get; set; }
        public decimal? KirchensteuerErstattungsueberhang { get; set; }
        public decimal? KirchensteuerLohnsteuerEhegatte { get; set; }
        public decimal? KirchensteuerLohnsteuerSteuerpflichtiger { get; set; }
        public decimal? KirchensteuerNachzahlungVorjahr { get; set; }
        public decimal? KirchensteuerTarifKapitalertragsteuer { get; set; }
        public decimal? KirchensteuerTarifKapitalertragsteuerEhegatte { get; set; }
        public decimal? KirchensteuerTarifKapitalertragsteuerSteuerpflichtiger { get; set; }
        public decimal? KirchensteuerVierteljaehrlicheVorauszahlungen { get; set; }
    }
}
