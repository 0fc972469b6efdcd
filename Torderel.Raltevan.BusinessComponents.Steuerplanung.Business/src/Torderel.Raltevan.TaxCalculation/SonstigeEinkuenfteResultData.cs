/*
 * Result class implementing IResultData for other income. It carries the shared StandardData,
 * Veranlagungsform and Modus header and then six nullable decimal outputs that no code here
 * relates to one another.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SonstigeEinkuenfteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AltersvorsorgeAngesetzteWerbungskostenErmaessigt { get; set; }
        public decimal? AltersvorsorgeEinkuenfteErmaessigt { get; set; }
        public decimal? BezuegeAusgleichUnterhaltAltersvorsorgeAngesetzteWerbungskosten { get; set; }
        public decimal? Einkuenfte { get; set; }
        /// <summary>
        /// The 34Abs1 figure and LeibrenteEinnahmenSteuerpflichtig are separate fields; nothing in
        /// the class keeps one consistent with the other.
        /// </summary>
        public decimal? LeibrenteEinnahmen34Abs1 { get; set; }
        public decimal? LeibrenteEinnahmenSteuerpflichtig { get; set; }
    }
}
