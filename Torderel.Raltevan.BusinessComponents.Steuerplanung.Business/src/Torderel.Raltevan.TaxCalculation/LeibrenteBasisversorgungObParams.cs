/*
 * Takes pension inputs as optional amounts, an optional percentage and an optional start date;
 * lifted DateTime comparisons against a null Rentenbeginn return false rather than throwing.
 */
using System;

namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteBasisversorgungObParams : BaseParams
    {
        public decimal? Einmalzahlung { get; set; }
        public decimal? EinmalzahlungErmaessigtBesteuert { get; set; }
        public decimal? ProzentualeOeffnungsklausel { get; set; }
        public decimal? Rente { get; set; }
        public DateTime? Rentenbeginn { get; set; }
        public decimal? SelbstermittelterAnpassungsbetrag { get; set; }
        public decimal? SelbstermittelterSteuerfreierTeilDerRente { get; set; }
    }
}
