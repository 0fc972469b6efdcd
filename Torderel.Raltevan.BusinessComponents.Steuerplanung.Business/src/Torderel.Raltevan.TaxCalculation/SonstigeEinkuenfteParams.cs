/*
 * Four nullable decimal inputs on top of BaseParams. An amount left unset stays null rather than
 * becoming zero, so readers must handle both cases.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SonstigeEinkuenfteParams : BaseParams
    {
        public decimal? AbfindungKleinbetragsrente { get; set; }
        public decimal? UnterhaltsleistungenEinnahmen { get; set; }
        public decimal? WiederkehrendeBezuegeEinnahmen { get; set; }
        public decimal? WiederkehrendeBezuegeWerbungskosten { get; set; }
    }
}
