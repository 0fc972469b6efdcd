/*
 * IResultData result for one Thesaurierungsbeguenstigung entry. It holds limited amounts, the tax
 * on the limited amount, and the Nachversteuerung balance at the start, during and at the end of
 * the period.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ThesaurierungsbeguenstigungObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? BegrenzterBeguenstigungsbetrag { get; set; }
        public decimal? BegrenzterNachversteuerungsbetrag { get; set; }
        /// <summary>
        /// Non-nullable int, so an unset value reads as 0. It differs from the decimal?
        /// Einkunftsart in ThesaurierungsbeguenstigungObParams, so copying between the two needs an
        /// explicit conversion.
        /// </summary>
        public int Einkunftsart { get; set; }
        public decimal? GesamtsteuerAufBegrenztenBeguenstigungsbetrag { get; set; }
        public decimal? NachversteuerungsbetragBeginnVz { get; set; }
        public decimal? NachversteuerungsbetragEndeVz { get; set; }
        public decimal? NachversteuerungsbetragLaufenderVz { get; set; }
        public decimal? SelbstermittelteAenderungNachversteuerungsbetrag { get; set; }
    }
}
