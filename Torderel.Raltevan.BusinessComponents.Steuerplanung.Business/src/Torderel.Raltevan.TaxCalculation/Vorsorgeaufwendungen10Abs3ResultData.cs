/*
 * Abs3 result holding total and excess provident expenses plus a nested VorwegabzugResultData.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Vorsorgeaufwendungen10Abs3ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? UebersteigendeVorsorgeaufwendungen { get; set; }
        public decimal? Vorsorgeaufwendungen { get; set; }
        /// <summary>
        /// The nested Vorwegabzug object is null until assigned, so callers must check before
        /// dereferencing it.
        /// </summary>
        public VorwegabzugResultData Vorwegabzug { get; set; }
    }
}
