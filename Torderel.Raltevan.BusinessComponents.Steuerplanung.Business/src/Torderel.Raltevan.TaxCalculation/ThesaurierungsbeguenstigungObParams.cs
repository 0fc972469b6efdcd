/*
 * Seven nullable inputs on BaseParams for one Thesaurierungsbeguenstigung entry, covering
 * requested amounts, profits and Nachversteuerung balances.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ThesaurierungsbeguenstigungObParams : BaseParams
    {
        public decimal? BeantragterBeguenstigungsbetrag { get; set; }
        public decimal? BeantragterNachversteuerungsbetrag { get; set; }
        /// <summary>
        /// Einkunftsart is held as decimal? here, while ThesaurierungsbeguenstigungObResultData
        /// uses int.
        /// </summary>
        public decimal? Einkunftsart { get; set; }
        public decimal? Gewinn { get; set; }
        public decimal? NachversteuerungsbetragBeginnVz { get; set; }
        public decimal? SelbstermittelteAenderungNachversteuerungsbetrag { get; set; }
        public decimal? SteuerpflichtigerGewinn { get; set; }
    }
}
