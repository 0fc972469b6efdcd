/*
 * IResultData result holding the sum of income plus two related nullable amounts behind the shared
 * three-field header.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SummeDerEinkuenfteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? SummeDerEinkuenfte { get; set; }
        public decimal? TariflichBesteuertesKapitalvermoegen { get; set; }
        public decimal? VerlustPar2Abs4UmwStG { get; set; }
    }
}
