/*
 * Holds computed insurance results next to the shared StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class BasisKrankenPflegeVersicherungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// The three amounts are separate nullable results, each of which may be absent on its own.
        /// </summary>
        public decimal? ErstattungsueberhangKrankenPflegeVersicherung { get; set; }
        public decimal? KrankengeldAnteil { get; set; }
        public decimal? BasisKrankenPflegeVersicherung { get; set; }
    }
}
