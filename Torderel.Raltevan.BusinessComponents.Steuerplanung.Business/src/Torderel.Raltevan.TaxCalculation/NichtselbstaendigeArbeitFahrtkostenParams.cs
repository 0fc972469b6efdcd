/*
 * Holds three optional amounts; each remains null when not entered, which differs from an explicit
 * zero.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitFahrtkostenParams : BaseParams
    {
        public decimal? PauschalBesteuerterFahrtkostenersatz { get; set; }
        public decimal? SelbstermittelteFahrtaufwendungen { get; set; }
        public decimal? SteuerfreiErsetzterFahrtkostenersatz { get; set; }
    }
}
