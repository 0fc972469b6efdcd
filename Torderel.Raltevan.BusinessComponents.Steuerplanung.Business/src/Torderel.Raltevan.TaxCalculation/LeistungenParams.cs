/*
 * Takes optional Einnahmen plus optional self-determined Verlustruecktrag and Verlustvortrag
 * amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LeistungenParams : BaseParams
    {
        public decimal? Einnahmen { get; set; }
        public decimal? SelbstermittelterVerlustruecktrag { get; set; }
        public decimal? SelbstermittelterVerlustvortrag { get; set; }
    }
}
