/*
 * Result record of the Vorsorgeaufwendungen step: the StandardParams, Veranlagungsform and
 * Berechnungsmodus it ran with, and two nullable amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorsorgeaufwendungenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? ErstattungsueberhangKrankenPflegeVersicherung { get; set; }
        public decimal? Vorsorgeaufwendungen { get; set; }
    }
}
