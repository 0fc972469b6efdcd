/*
 * IResultData result with the standard header and nine nullable reduction amounts, covering
 * foreign taxes, donations and section-specific reductions. Each is stored independently, with no
 * total computed in the class.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SteuerermaessigungenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnrechenbareAuslaendischeSteuern32d { get; set; }
        public decimal? AnrechenbareAuslaendischeSteuern34c { get; set; }
        public decimal? SonstigeSteuerermaessigungen { get; set; }
        public decimal? SpendenParteienSteuerermaessigung { get; set; }
        public decimal? SpendenWaehlervereinigungen { get; set; }
        public decimal? Steuerermaessigung34f { get; set; }
        public decimal? Steuerermaessigung35a { get; set; }
        public decimal? SteuerermaessigungGewerbebetrieb { get; set; }
        /// <summary>
        /// A field with this same name also appears in SteuererhoehungenResultData. The two
        /// properties are separate and are not linked by the code.
        /// </summary>
        public decimal? Tarifglaettung32c { get; set; }
    }
}
