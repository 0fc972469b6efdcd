/*
 * Takes optional Einnahmen, the Teileinkuenfte contained in them, and optional self-determined
 * Verlustruecktrag and Verlustvortrag amounts.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class PrivateVeraeusserungsgeschaefteParams : BaseParams
    {
        public decimal? Einnahmen { get; set; }
        public decimal? InDenEinnahmenEnthalteneTeileinkuenfte { get; set; }
        public decimal? SelbstermittelterVerlustruecktrag { get; set; }
        public decimal? SelbstermittelterVerlustvortrag { get; set; }
    }
}
