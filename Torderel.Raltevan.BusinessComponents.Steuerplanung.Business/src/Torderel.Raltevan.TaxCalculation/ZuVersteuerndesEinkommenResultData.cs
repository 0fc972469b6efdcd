/*
 * Result record of the run context with two nullable amounts, Kinderfreibetraege and
 * ZuVersteuerndesEinkommen.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ZuVersteuerndesEinkommenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Kinderfreibetraege { get; set; }
        public decimal? ZuVersteuerndesEinkommen { get; set; }
    }
}
