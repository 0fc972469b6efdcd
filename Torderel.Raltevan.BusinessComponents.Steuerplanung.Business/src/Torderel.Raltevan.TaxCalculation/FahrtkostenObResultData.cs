/*
 * Holds two computed travel values next to the shared StandardData, Veranlagungsform and Modus.
 * Either value can be null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class FahrtkostenObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? EntfernungMitOeffentlichenVerkehrsmittel { get; set; }
        public decimal? FahrtaufwendungenAufgrundEntfernung { get; set; }
    }
}
