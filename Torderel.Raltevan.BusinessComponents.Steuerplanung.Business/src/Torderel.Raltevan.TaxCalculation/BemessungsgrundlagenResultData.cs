/*
 * Collects several computed base amounts next to the shared StandardData, Veranlagungsform and
 * Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class BemessungsgrundlagenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Bemessungsgrundlage34aAbs4Bis6 { get; set; }
        public decimal? Gesamtbetraege { get; set; }
        public decimal? Progressionseinkuenfte { get; set; }
        public decimal? SummenDerEinkuenfte { get; set; }
        /// <summary>
        /// Every amount is decimal?, so a base the calculation did not fill stays null instead of
        /// reading as 0.
        /// </summary>
        public decimal? VerlustePar2Abs4UmwStG { get; set; }
    }
}
