/*
 * Takes optional Werbungskosten items; six are double? while SonstigeWerbungskosten is decimal?,
 * and C# has no implicit conversion between double and decimal, so combining them needs an
 * explicit cast.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitWerbungskostenObParams : BaseParams
    {
        public double? Arbeitsmittel { get; set; }
        public double? BeitraegeZuBerufsverbaenden { get; set; }
        public double? Fortbildungskosten { get; set; }
        public double? Kontofuehrung { get; set; }
        public double? SelbstermittelteSonstigeWerbungskosten { get; set; }
        public decimal? SonstigeWerbungskosten { get; set; }
        public double? Umzugskosten { get; set; }
    }
}
