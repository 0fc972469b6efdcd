/*
 * Holds an optional Werbungskosten amount and a flag that defaults to false.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteWerbungskostenObParams : BaseParams
    {
        public bool SindWerbungskostenZuErmaessigtBesteuertenEinnahmen { get; set; }
        public decimal? Werbungskosten { get; set; }
    }
}
