/*
 * IResultData holder for donations with the standard three-field header. AnsetzbareSpenden sits
 * next to three per-category amounts, and the class itself does not enforce that they add up.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Spenden2008ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnsetzbareSpenden { get; set; }
        public decimal? AnsetzbareSpendenParteienSonderausgabe { get; set; }
        public decimal? AnsetzbareSpendenSteuerbeguenstigteZwecke { get; set; }
        public decimal? AnsetzbareSpendenVermoegensstoecke { get; set; }
        /// <summary>
        /// A remainder for the taxpayer, kept in its own nullable field.
        /// </summary>
        public decimal? VerbleibenderSteuerbeguenstigterZweckSteuerpflichtiger { get; set; }
    }
}
