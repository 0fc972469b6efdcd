/*
 * Parameters on BaseParams holding nullable share and count values and one boolean. Shares and
 * counts are decimal?, and the class does not limit their range.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Steuerermaessigung35aParams : BaseParams
    {
        public decimal? AnteilAnHoechstbetragGeringfuegigeBeschaeftigung { get; set; }
        public decimal? AnteilAnHoechstbetragHandwerkerleistung { get; set; }
        public decimal? AnteilAnHoechstbetragHaushaltsnaheDienstleistung { get; set; }
        public decimal? AnteilAnSteuerermaessigung { get; set; }
        public decimal? AnzahlWeitererPersonenImHaushalt { get; set; }
        /// <summary>
        /// Non-nullable bool, so an unset request reads as false rather than as unknown.
        /// </summary>
        public bool BestandEinzelHaushaltTeilweise { get; set; }
        public decimal? SelbstermittelteSummeSteuerermaessigungen { get; set; }
    }
}
