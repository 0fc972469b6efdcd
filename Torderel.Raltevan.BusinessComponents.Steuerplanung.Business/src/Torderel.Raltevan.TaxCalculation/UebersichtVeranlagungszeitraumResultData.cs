/*
 * Same shape as UebersichtVeranlagungszeitraeumeResultData: the header plus a
 * UebersichtSummeResultData Summe.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class UebersichtVeranlagungszeitraumResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public UebersichtSummeResultData Summe { get; set; }
    }
}
