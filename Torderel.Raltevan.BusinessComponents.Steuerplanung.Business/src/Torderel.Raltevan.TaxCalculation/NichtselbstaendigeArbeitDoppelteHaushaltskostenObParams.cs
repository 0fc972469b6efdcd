/*
 * Holds one optional SonstigeAufwendungen amount, null when not entered.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitDoppelteHaushaltskostenObParams : BaseParams
    {
        public decimal? SonstigeAufwendungen { get; set; }
    }
}
