/*
 * Holds two optional amounts, each nullable so an unentered value stays null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class ProgressionseinkuenfteParams : BaseParams
    {
        public decimal? Einkommensteuerersatzleistungen { get; set; }
        public decimal? SonstigeSteuerfreieAuslaendischeEinkuenfte { get; set; }
    }
}
